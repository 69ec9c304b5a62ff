/*
 * Checks cs_conn and cs_month against live MySQL databases. The tests cover whether Test accepts
 * only matching connection values, whether the 1 and 2 calls reach two separate databases, whether
 * Base64 round-trips Thai text, and Thai month names.
 */
using System;
using MySql.Data.MySqlClient;
using Xunit;

namespace NarcoticDrug.Tests
{
    public class ConnTests
    {
        [Fact]
        public void TestIsTrueOnGoodSettingsOnly()
        {
            Assert.True(cs_conn.Test("localhost", "narcotic", "narcotic", "narcotic"));
            // Only the last value differs from the line above, and that alone makes Test return
            // false.
            Assert.False(cs_conn.Test("localhost", "narcotic", "narcotic", "wrong"));
        }

        [Fact]
        public void EachCallRunsOnItsOwnDatabase()
        {
            Db.Reset();
            Assert.Equal("narcotic", Db.Scalar("SELECT DATABASE()"));
            // GetData2 must land on the other database, so the same query names "his" instead.
            Assert.Equal("his", cs_conn.GetData2("SELECT DATABASE()").Rows[0][0].ToString());

            cs_conn.Execute1("INSERT INTO isuse (isuse_id, isuse_date, drug_code, type) VALUES (7, '2026-01-02', '1000001', '2')");
            Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM isuse WHERE isuse_id=7"));

            // patient is only in the hospital system's database.
            cs_conn.Execute2("DO (SELECT COUNT(*) FROM patient)");
            // The same statement that ran through Execute2 fails through Execute1, because the
            // first database has no patient table.
            Assert.Throws<MySqlException>(() => cs_conn.Execute1("DO (SELECT COUNT(*) FROM patient)"));
        }

        [Fact]
        public void Base64KeepsThaiText()
        {
            Assert.Equal(4, cs_conn.Base64Encode("ก").Length);
            Assert.Equal("ใบสั่งจ่ายยาเสพติด", cs_conn.Base64Decode(cs_conn.Base64Encode("ใบสั่งจ่ายยาเสพติด")));
            // Thai letters are not Base64 characters, so decoding them must throw rather than
            // return text.
            Assert.Throws<FormatException>(() => cs_conn.Base64Decode("ไม่ใช่"));
        }

        [Fact]
        public void MonthNamesAreThaiAndEmptyOutsideTheYear()
        {
            Assert.Equal("มกราคม", cs_month.th(1));
            Assert.Equal("ธันวาคม", cs_month.th(12));
            // Month numbers outside 1 to 12 give an empty string, not an exception.
            Assert.Equal("", cs_month.th(0));
            Assert.Equal("", cs_month.th(13));
        }
    }
}
