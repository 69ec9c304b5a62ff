-- The program's own database (cs_conn.constr1).
-- Every statement can run again on a database that already holds the tables.

-- Read by position: 0 the logo (an image as base64 text), then the hospital's values in the
-- order of cs_dataset's title_* fields; 3, 4, 7, 8 and 9 make the address on the ยส.5.
CREATE TABLE IF NOT EXISTS profile (
  logo MEDIUMTEXT NOT NULL,
  doc VARCHAR(100) NOT NULL DEFAULT '',
  hosp VARCHAR(200) NOT NULL DEFAULT '',
  addr VARCHAR(50) NOT NULL DEFAULT '',
  moo VARCHAR(20) NOT NULL DEFAULT '',
  road VARCHAR(100) NOT NULL DEFAULT '',
  soi VARCHAR(100) NOT NULL DEFAULT '',
  tmp VARCHAR(100) NOT NULL DEFAULT '',
  amp VARCHAR(100) NOT NULL DEFAULT '',
  chw VARCHAR(100) NOT NULL DEFAULT '',
  tel VARCHAR(50) NOT NULL DEFAULT ''
) DEFAULT CHARSET=utf8mb4;

-- drug_code is exactly 7 characters: the forms cut it from the front of "code : name ...".
-- drug_use is the unit word that picks the ยส.5 template: ซีซี, มิลลิกรัม, เม็ด or ขวด.
CREATE TABLE IF NOT EXISTS drug (
  drug_code CHAR(7) NOT NULL PRIMARY KEY,
  drug_name VARCHAR(200) NOT NULL DEFAULT '',
  drug_strength VARCHAR(100) NOT NULL DEFAULT '',
  drug_units VARCHAR(50) NOT NULL DEFAULT '',
  drug_use VARCHAR(20) NOT NULL DEFAULT ''
) DEFAULT CHARSET=utf8mb4;

-- One row a dispensed line; type 2 is a dispensing.
CREATE TABLE IF NOT EXISTS isuse (
  isuse_id INT NOT NULL PRIMARY KEY,
  isuse_date DATE NOT NULL,
  isuse_no VARCHAR(50) NOT NULL DEFAULT '',
  drug_code CHAR(7) NOT NULL,
  pt_hn VARCHAR(20) NOT NULL DEFAULT '',
  pt_name VARCHAR(200) NOT NULL DEFAULT '',
  pt_addr VARCHAR(300) NOT NULL DEFAULT '',
  rec INT NOT NULL DEFAULT 0,
  pay INT NOT NULL DEFAULT 0,
  bal INT NOT NULL DEFAULT 0,
  type CHAR(1) NOT NULL DEFAULT '',
  marker_id CHAR(2) NOT NULL DEFAULT '',
  KEY isuse_date_drug (isuse_date, drug_code)
) DEFAULT CHARSET=utf8mb4;

-- What the ยส.5 prints for each isuse row: its line (isuse_no 1 to 3) in the group of one
-- saving, the number as typed (isuse_serial), and the staff codes of the hospital system.
CREATE TABLE IF NOT EXISTS isuse_print (
  isuse_id INT NOT NULL PRIMARY KEY,
  isuse_group INT NOT NULL,
  isuse_no INT NOT NULL,
  isuse_serial VARCHAR(50) NOT NULL DEFAULT '',
  qty VARCHAR(20) NOT NULL DEFAULT '',
  bal VARCHAR(20) NOT NULL DEFAULT '',
  doc_code VARCHAR(20) NOT NULL DEFAULT '',
  pha_code VARCHAR(20) NOT NULL DEFAULT '',
  nur_code VARCHAR(20) NOT NULL DEFAULT '',
  des_code VARCHAR(20) NOT NULL DEFAULT '',
  wi1_code VARCHAR(20) NOT NULL DEFAULT '',
  wi2_code VARCHAR(20) NOT NULL DEFAULT '',
  KEY isuse_group (isuse_group)
) DEFAULT CHARSET=utf8mb4;

-- Dispensing points; '00' is the pharmacy.
CREATE TABLE IF NOT EXISTS marker (
  id CHAR(2) NOT NULL PRIMARY KEY,
  name VARCHAR(100) NOT NULL DEFAULT ''
) DEFAULT CHARSET=utf8mb4;

-- The staff of each dispensing point, by doctor.code of the hospital system (numeric codes:
-- they are joined into IN lists unquoted).
CREATE TABLE IF NOT EXISTS marker_sub (
  marker_id CHAR(2) NOT NULL,
  doctor_code VARCHAR(20) NOT NULL,
  PRIMARY KEY (marker_id, doctor_code)
) DEFAULT CHARSET=utf8mb4;
