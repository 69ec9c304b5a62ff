-- Example rows for the program's own database, so that the program can be tried.
-- The staff codes are those of the hospital system's stand-in (stubs/his.sql).

INSERT INTO profile (logo, doc, hosp, addr, moo, road, soi, tmp, amp, chw, tel)
SELECT 'iVBORw0KGgoAAAANSUhEUgAAACAAAAAgCAYAAABzenr0AAAAGklEQVR42u3BAQEAAACCIP+vbkhAAQAAAO8GECAAAcm1w7EAAAAASUVORK5CYII=', '', 'โรงพยาบาลตัวอย่าง', '99', '1', 'มิตรภาพ', '-', 'ในเมือง', 'เมือง', 'ขอนแก่น', '043000000'
FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM profile);

INSERT IGNORE INTO drug (drug_code, drug_name, drug_strength, drug_units, drug_use) VALUES
('1000001', 'Morphine inj.', '10 mg/ml', 'amp', 'ซีซี'),
('1000002', 'Pethidine inj.', '50 mg/ml', 'amp', 'มิลลิกรัม'),
('1000003', 'Morphine tab.', '10 mg', 'tab', 'เม็ด'),
('1000004', 'Morphine syrup', '2 mg/ml 60 ml', 'bottle', 'ขวด');

INSERT IGNORE INTO marker (id, name) VALUES
('00', 'ห้องจ่ายยา'),
('01', 'หอผู้ป่วยใน'),
('02', 'ห้องฉุกเฉิน');

INSERT IGNORE INTO marker_sub (marker_id, doctor_code) VALUES
('00', '101'), ('00', '102'),
('01', '201'), ('01', '202'), ('01', '203'),
('02', '204'), ('02', '205');
