-- Stand-in for the hospital information system's database (cs_conn.constr2): another program's
-- server, which NarcoticDrug only reads. Just the tables and columns that the program uses,
-- with a few example rows. Every statement can run again.

-- position_id 1 is a doctor; active 'Y' lists the doctor in Form_Export_Save.
CREATE TABLE IF NOT EXISTS doctor (
  code VARCHAR(20) NOT NULL PRIMARY KEY,
  name VARCHAR(200) NOT NULL DEFAULT '',
  licenseno VARCHAR(20) NOT NULL DEFAULT '',
  active CHAR(1) NOT NULL DEFAULT 'Y',
  position_id INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS patient (
  hn VARCHAR(20) NOT NULL PRIMARY KEY,
  pname VARCHAR(50) NOT NULL DEFAULT '',
  fname VARCHAR(100) NOT NULL DEFAULT '',
  lname VARCHAR(100) NOT NULL DEFAULT '',
  addrpart VARCHAR(50) NOT NULL DEFAULT '',
  moopart VARCHAR(10) NOT NULL DEFAULT '',
  chwpart CHAR(2) NOT NULL DEFAULT '',
  amppart CHAR(2) NOT NULL DEFAULT '',
  tmbpart CHAR(2) NOT NULL DEFAULT ''
) DEFAULT CHARSET=utf8mb4;

-- addressid is chwpart + amppart + tmbpart.
CREATE TABLE IF NOT EXISTS thaiaddress (
  addressid CHAR(6) NOT NULL PRIMARY KEY,
  full_name VARCHAR(300) NOT NULL DEFAULT ''
) DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO doctor (code, name, licenseno, active, position_id) VALUES
('001', 'นพ.วิชัย รักษาดี', '12345', 'Y', 1),
('002', 'พญ.สุดา ใจเย็น', '23456', 'Y', 1),
('003', 'นพ.ประยุทธ ลาออก', '34567', 'N', 1),
('101', 'ภก.สมศักดิ์ จ่ายยา', '', 'Y', 2),
('102', 'ภญ.มาลี ยาดี', '', 'Y', 2),
('201', 'พย.อรุณี ดูแล', '', 'Y', 3),
('202', 'พย.สมหญิง ใส่ใจ', '', 'Y', 3),
('203', 'พย.จันทร์เพ็ญ เฝ้าไข้', '', 'Y', 3),
('204', 'พย.ชัยวัฒน์ ฉุกเฉิน', '', 'Y', 3),
('205', 'พย.นภา รีบเร่ง', '', 'Y', 3);

-- 000045678's address codes have no thaiaddress row, so its address comes back empty.
INSERT IGNORE INTO patient (hn, pname, fname, lname, addrpart, moopart, chwpart, amppart, tmbpart) VALUES
('000012345', 'นาย', 'สมชาย', 'ใจดี', '12', '3', '40', '01', '01'),
('000023456', 'นาง', 'สมศรี', 'มีสุข', '45/1', '7', '40', '01', '02'),
('000034567', 'นางสาว', 'สมใจ', 'ใจดี', '8', '2', '40', '02', '01'),
('000045678', 'นาย', 'มานะ', 'ย้ายบ้าน', '5', '1', '99', '99', '99');

INSERT IGNORE INTO thaiaddress (addressid, full_name) VALUES
('400101', 'ต.ในเมือง อ.เมือง จ.ขอนแก่น'),
('400102', 'ต.สำราญ อ.เมือง จ.ขอนแก่น'),
('400201', 'ต.บ้านฝาง อ.บ้านฝาง จ.ขอนแก่น');
