-- CYVEZO databases (MySQL dialect, MariaDB started with --lower-case-table-names=1):
-- udi_cer = auth DB (CERNAME.txt), udi_company = company DB and ERP DB of the sample company.
DROP DATABASE IF EXISTS udi_cer;
DROP DATABASE IF EXISTS udi_company;
CREATE DATABASE udi_cer CHARACTER SET utf8mb4;
CREATE DATABASE udi_company CHARACTER SET utf8mb4;

USE udi_company;
CREATE TABLE udi_di (id INT NOT NULL AUTO_INCREMENT, uploadType TEXT, deviceRecordKey TEXT, ZXXSDYCPBS VARCHAR(100) NOT NULL, ZXXSDYZSYDYDSL INT, SYDYCPBS TEXT, CPBSBMTXMC TEXT, SFYBTZJBS INT, BTCPBSYZXXSDYCPBSSFYZ INT, BTCPBS TEXT, BSZT TEXT, SFYZCBAYZ INT, ZCBACPBS TEXT, CPBSFBRQ DATETIME, CPMCTYMC TEXT, SPMC TEXT, GGXH TEXT, SFWBLZTLCP INT, CPMS TEXT, CPHHHBH TEXT, CPLX INT, FLBM TEXT, YFLBM TEXT, YLQXZCRBARMC TEXT, YLQXZCRBARYWMC TEXT, TYSHXYDM TEXT, ZCZBHHZBAPZBH TEXT, HCHZSB INT, SFBJWYCXSY INT, ZDCFSYCS INT, SFWWJBZ INT, SYQSFXYJXMJ INT, MJFS TEXT, YBBM TEXT, CGZMRAQXGXX INT, TSCCHCZTJ TEXT, TSCCSM TEXT, SCBSSFBHPH INT, SCBSSFBHXLH INT, SCBSSFBHSCRQ INT, SCBSSFBHSXRQ INT, QTXXDWZLJ TEXT, TSRQ TEXT, BGSM TEXT, PRIMARY KEY (id, ZXXSDYCPBS));
CREATE TABLE udi_di_deviceclinical (id INT NOT NULL AUTO_INCREMENT, di TEXT, LCSYCCLX TEXT, CCZ INT, CCDW TEXT, PRIMARY KEY (id));
CREATE TABLE udi_di_devicepackage (id INT NOT NULL AUTO_INCREMENT, di TEXT, BZCPBS TEXT, BZNHXYJBZCPBS TEXT, BZNHXYJCPBSSL INT, CPBZJB TEXT, PRIMARY KEY (id));
CREATE TABLE udi_di_devicestorage (id INT NOT NULL AUTO_INCREMENT, di TEXT, CCHCZTJ TEXT, ZDZ INT, ZGZ INT, JLDW TEXT, PRIMARY KEY (id));
CREATE TABLE udi_di_companycode (id INT NOT NULL AUTO_INCREMENT, companycode VARCHAR(100) NOT NULL, isPrimary TINYINT(1), ZCRBARMC TEXT, ZCRBARYWMC TEXT, TYSHXYDM TEXT, PRIMARY KEY (id, companycode));
CREATE TABLE udi_di_gen (CSDM VARCHAR(100) NOT NULL, XMDM TEXT, BZZSF INT NOT NULL, id INT NOT NULL AUTO_INCREMENT, PRIMARY KEY (id, CSDM, BZZSF));
CREATE TABLE udi_di_others (di VARCHAR(100) NOT NULL, productCode TEXT, PRIMARY KEY (di));
CREATE TABLE udi_di_saved (id INT NOT NULL AUTO_INCREMENT, deviceRecordKey VARCHAR(100) NOT NULL, ZXXSDYCPBS VARCHAR(100) NOT NULL, TYSHXYDM VARCHAR(100) NOT NULL, modified INT, PRIMARY KEY (id, deviceRecordKey, ZXXSDYCPBS, TYSHXYDM));
CREATE TABLE udi_di_submitted (id INT NOT NULL AUTO_INCREMENT, deviceRecordKey VARCHAR(100) NOT NULL, ZXXSDYCPBS VARCHAR(100) NOT NULL, TYSHXYDM VARCHAR(100) NOT NULL, PRIMARY KEY (id, deviceRecordKey, ZXXSDYCPBS, TYSHXYDM));
CREATE TABLE udi_di_status (id INT NOT NULL AUTO_INCREMENT, code VARCHAR(100) NOT NULL, status INT, PRIMARY KEY (id, code));
CREATE TABLE di_ex (di VARCHAR(100) NOT NULL, diex1 TEXT, diex2 TEXT, diex3 TEXT, diex4 TEXT, diex5 TEXT, diex6 TEXT, diex7 TEXT, diex8 TEXT, diex9 TEXT, diex10 TEXT, PRIMARY KEY (di));
CREATE TABLE di_number (di VARCHAR(100) NOT NULL, number TEXT, expirationDate INT, PRIMARY KEY (di));
CREATE TABLE udi_download_di (id INT NOT NULL AUTO_INCREMENT, deviceRecordKey TEXT, ZXXSDYCPBS VARCHAR(100) NOT NULL, ZXXSDYZSYDYDSL INT, SYDYCPBS TEXT, CPBSBMTXMC TEXT, SFYBTZJBS INT, BTCPBSYZXXSDYCPBSSFYZ INT, BTCPBS TEXT, BSZT TEXT, SFYZCBAYZ INT, ZCBACPBS TEXT, CPBSFBRQ DATETIME, CPMCTYMC TEXT, SPMC TEXT, GGXH TEXT, SFWBLZTLCP INT, CPMS TEXT, CPHHHBH TEXT, CPLX INT, FLBM TEXT, YFLBM TEXT, YLQXZCRBARMC TEXT, YLQXZCRBARYWMC TEXT, TYSHXYDM TEXT, ZCZBHHZBAPZBH TEXT, HCHZSB INT, SFBJWYCXSY INT, ZDCFSYCS INT, SFWWJBZ INT, SYQSFXYJXMJ INT, MJFS TEXT, YBBM TEXT, CGZMRAQXGXX INT, TSCCHCZTJ TEXT, TSCCSM TEXT, SCBSSFBHPH INT, SCBSSFBHXLH INT, SCBSSFBHSCRQ INT, SCBSSFBHSXRQ INT, QTXXDWZLJ TEXT, TSRQ TEXT, BGSM TEXT, BSSJZT TEXT, unit TEXT, PRIMARY KEY (id, ZXXSDYCPBS));
CREATE TABLE udi_download_di_deviceclinical (id INT NOT NULL AUTO_INCREMENT, di TEXT, LCSYCCLX TEXT, CCZ INT, CCDW TEXT, PRIMARY KEY (id));
CREATE TABLE udi_download_di_devicepackage (id INT NOT NULL AUTO_INCREMENT, di TEXT, BZCPBS TEXT, BZNHXYJBZCPBS TEXT, BZNHXYJCPBSSL INT, CPBZJB TEXT, PRIMARY KEY (id));
CREATE TABLE udi_download_di_devicestorage (id INT NOT NULL AUTO_INCREMENT, di TEXT, CCHCZTJ TEXT, ZDZ INT, ZGZ INT, JLDW TEXT, PRIMARY KEY (id));
CREATE TABLE udi_udi_sc (udi_udi_sc_id INT NOT NULL AUTO_INCREMENT, udi_udi_sc_code TEXT, udi_udi_sc_01 TEXT, udi_udi_sc_11 DATETIME, udi_udi_sc_17 DATETIME, udi_udi_sc_10 TEXT, udi_udi_sc_21 INT, udi_udi_sc_count INT, udi_udi_sc_CPMCTYMC TEXT, udi_udi_sc_GGXH TEXT, udi_udi_sc_mjrq DATETIME, udi_udi_sc_mjph TEXT, udi_udi_sc_sh_stus TEXT, udi_udi_sc_sh_shr TEXT, udi_udi_sc_sh_shsj TEXT, create_time DATETIME, create_user_id TEXT, PRIMARY KEY (udi_udi_sc_id));
CREATE TABLE udi_udi_sc_detail (udi_udi_sc_detail_id BIGINT NOT NULL AUTO_INCREMENT, udi_udi_sc_detail_code TEXT, udi_udi_sc_detail_01 TEXT, udi_udi_sc_detail_11 DATETIME, udi_udi_sc_detail_17 DATETIME, udi_udi_sc_detail_10 TEXT, udi_udi_sc_detail_21 TEXT, udi_udi_sc_detail_udi TEXT, udi_udi_sc_detail_print_count INT UNSIGNED, udi_udi_sc_detail_reprint_count INT, udi_udi_sc_detail_udi_parent TEXT, proportion INT, callback_flag TINYINT(1), exdata_1 TEXT, exdata_2 TEXT, camera_flag TEXT, camera_user TEXT, camera_time TEXT, outlabel_print_count INT, udi_udi_sc_detail_glrq DATETIME, udi_udi_sc_detail_glr TEXT, PRIMARY KEY (udi_udi_sc_detail_id));
CREATE TABLE udi_udi_sc_sp (udi_udi_sc_id INT NOT NULL AUTO_INCREMENT, udi_udi_sc_code TEXT, udi_udi_sc_01 TEXT, udi_udi_sc_11 TEXT, udi_udi_sc_17 TEXT, udi_udi_sc_10 TEXT, udi_udi_sc_21 INT, udi_udi_sc_count INT, udi_udi_sc_CPMCTYMC TEXT, udi_udi_sc_GGXH TEXT, udi_udi_sc_mjrq DATETIME, udi_udi_sc_mjph TEXT, PRIMARY KEY (udi_udi_sc_id));
CREATE TABLE udi_udi_sc_sp_detail (udi_udi_sc_detail_id BIGINT NOT NULL AUTO_INCREMENT, udi_udi_sc_detail_code TEXT, udi_udi_sc_detail_01 TEXT, udi_udi_sc_detail_11 TEXT, udi_udi_sc_detail_17 TEXT, udi_udi_sc_detail_10 TEXT, udi_udi_sc_detail_21 TEXT, udi_udi_sc_detail_udi TEXT, udi_udi_sc_detail_print_count INT UNSIGNED, udi_udi_sc_detail_reprint_count INT, udi_udi_sc_detail_udi_parent TEXT, PRIMARY KEY (udi_udi_sc_detail_id));
CREATE TABLE udi_udi_cjsm_detail (udi_udi_cjsm_detail_id BIGINT NOT NULL AUTO_INCREMENT, udi_udi_cjsm_detail_code TEXT, udi_udi_cjsm_detail_01 TEXT, udi_udi_cjsm_detail_11 DATETIME, udi_udi_cjsm_detail_17 DATETIME, udi_udi_cjsm_detail_10 TEXT, udi_udi_cjsm_detail_21 TEXT, udi_udi_cjsm_detail_udi TEXT, udi_udi_cjsm_detail_count INT UNSIGNED, udi_udi_cjsm_detail_iscer TINYINT(1), udi_udi_cjsm_detail_comment TEXT, create_user TEXT, create_time DATETIME, PRIMARY KEY (udi_udi_cjsm_detail_id));
CREATE TABLE UDI_SC_CHECK_HIS (udi VARCHAR(100) NOT NULL, seq INT NOT NULL, sc_code TEXT, check_type TEXT, result TEXT, create_user_id TEXT, create_time DATETIME, PRIMARY KEY (udi, seq));
CREATE TABLE UDI_CHECK_HIS (id INT NOT NULL AUTO_INCREMENT, mode INT, sheet TEXT, udi0 TEXT, udi TEXT, udi_rule TEXT, udi_result TEXT, check_user TEXT, check_time DATETIME, PRIMARY KEY (id));
CREATE TABLE udi_firstchecklist (id VARCHAR(100) NOT NULL, djbh TEXT, di TEXT, wlbm TEXT, wlmc TEXT, ggxh TEXT, scrq TEXT, sxrq TEXT, ph TEXT, sn TEXT, codecheck TEXT, bccheck TEXT, fgcheck TEXT, remark TEXT, status TEXT, sjr TEXT, sjtime DATETIME, wlbmcheck TEXT, wlmccheck TEXT, ggxhcheck TEXT, scrqcheck TEXT, sxrqcheck TEXT, phcheck TEXT, sncheck TEXT, sjrcheck TEXT, printsetting TEXT, DName TEXT, PRIMARY KEY (id));
CREATE TABLE udi_checkuser (id INT NOT NULL, username TEXT, password TEXT, PRIMARY KEY (id));
CREATE TABLE udi_actionlog (id INT NOT NULL AUTO_INCREMENT, di VARCHAR(100) NOT NULL, username TEXT, action TEXT, datetime DATETIME, PRIMARY KEY (id, di));
CREATE TABLE udi_log (seq INT NOT NULL AUTO_INCREMENT, op_user_id TEXT, op_time DATETIME, page_name TEXT, disk_id TEXT, detail TEXT, PRIMARY KEY (seq));
CREATE TABLE udi_qxfl (serialNumber TEXT, lb1ID TEXT, lb1 TEXT, lb2ID TEXT, lb2 TEXT, lb3ID TEXT, lb3 TEXT);
CREATE TABLE dtemplate (id VARCHAR(100) NOT NULL, data LONGBLOB, DName TEXT, cpdi TEXT, createTime DATETIME, updateTime DATETIME, issh TEXT, shry TEXT, shuser TEXT, shtime DATETIME, shstus TEXT, PRIMARY KEY (id));
CREATE TABLE ysdtemplateinfo (ID VARCHAR(100) NOT NULL, TemplateId TEXT, TmpFL TEXT, PRIMARY KEY (ID));
CREATE TABLE batchserialnumber (BatchNumber VARCHAR(100) NOT NULL, SerialNumber INT, PRIMARY KEY (BatchNumber));
CREATE TABLE udi_gencode (udi_GC_Id VARCHAR(100) NOT NULL, udi_GC_Prefix_Code TEXT, udi_GC_DataType TEXT, udi_GC_Serial_Length INT, udi_GC_Last_Gen_Date DATETIME, udi_GC_Last_Gen_Num INT, PRIMARY KEY (udi_GC_Id));
CREATE TABLE mgcmtbldat (table_name VARCHAR(64) NOT NULL, key_1 VARCHAR(64) NOT NULL, key_2 VARCHAR(64) NOT NULL, key_3 VARCHAR(64) NOT NULL, key_4 VARCHAR(64) NOT NULL, key_5 VARCHAR(64) NOT NULL, key_6 VARCHAR(64) NOT NULL, key_7 VARCHAR(64) NOT NULL, key_8 VARCHAR(64) NOT NULL, key_9 VARCHAR(64) NOT NULL, key_10 VARCHAR(64) NOT NULL, data_1 TEXT, data_2 TEXT, data_3 TEXT, data_4 TEXT, data_5 TEXT, data_6 TEXT, data_7 TEXT, data_8 TEXT, data_9 TEXT, data_10 TEXT, create_user_id TEXT, create_time DATETIME, update_user_id TEXT, update_time DATETIME, PRIMARY KEY (table_name, key_1, key_2, key_3, key_4, key_5, key_6, key_7, key_8, key_9, key_10));
CREATE TABLE hy_ck_store_sck_detail (HY_CK_STORE_SCK_DETAIL_Id BIGINT NOT NULL AUTO_INCREMENT, HY_CK_STORE_SCK_DETAIL_DI TEXT, HY_CK_STORE_SCK_DETAIL_PI TEXT, HY_CK_STORE_SCK_DETAIL_UDI TEXT, HY_CK_STORE_SCK_DETAIL_01 TEXT, HY_CK_STORE_SCK_DETAIL_11 TEXT, HY_CK_STORE_SCK_DETAIL_17 TEXT, HY_CK_STORE_SCK_DETAIL_10 TEXT, HY_CK_STORE_SCK_DETAIL_21 TEXT, HY_CK_STORE_SCK_DETAIL_INOUT INT, HY_CK_STORE_SCK_DETAIL_Time DATETIME, HY_CK_STORE_SCK_DETAIL_User_Id BIGINT, HY_CK_STORE_SCK_DETAIL_Count INT, HY_CK_STORE_SCK_DETAIL_RWD TEXT, HY_CK_STORE_SCK_DETAIL_Name TEXT, HY_CK_STORE_SCK_DETAIL_GGXH TEXT, HY_CK_STORE_SCK_DETAIL_KHMC TEXT, HY_CK_STORE_SCK_DETAIL_Remark TEXT, HY_CK_STORE_SCK_DETAIL_Type TEXT, UserNameCRK TEXT, SaleOrderNo TEXT, PRIMARY KEY (HY_CK_STORE_SCK_DETAIL_Id));
CREATE TABLE hy_user (HY_User_Id BIGINT NOT NULL AUTO_INCREMENT, HY_User_Name TEXT, PRIMARY KEY (HY_User_Id));
CREATE TABLE UDI_SCK_EX (sheet_id VARCHAR(20) DEFAULT '', dpi VARCHAR(50) DEFAULT '', di VARCHAR(20) DEFAULT '', type VARCHAR(20) DEFAULT '', order_id VARCHAR(20) DEFAULT '', amount INT(10) DEFAULT 0, price DECIMAL(10, 2) DEFAULT 0.00, fee DECIMAL(10, 2) DEFAULT 0.00, sheet_idex VARCHAR(20) DEFAULT '', user1 VARCHAR(20) DEFAULT '', user2 VARCHAR(20) DEFAULT '', cust_name VARCHAR(30) DEFAULT '', cust_address VARCHAR(100) DEFAULT '', cust_contacter VARCHAR(20) DEFAULT '', cust_contact_tel VARCHAR(20) DEFAULT '', remark VARCHAR(100) DEFAULT '', outbox_list TEXT DEFAULT '', inbox_list TEXT DEFAULT '', create_user VARCHAR(20) NOT NULL, create_time TIMESTAMP(0) NOT NULL DEFAULT CURRENT_TIMESTAMP(0), enterprise VARCHAR(50), product_company VARCHAR(50), product_license_id VARCHAR(50), PRIMARY KEY (sheet_idex, dpi), INDEX idx_cust_name (cust_name), INDEX idx_user1 (user1), INDEX idx_user2 (user2));
CREATE TABLE UDI_REPRINT_MANAGE (apply_id VARCHAR(100) NOT NULL, udi TEXT, module TEXT, remark TEXT, apply_user_id TEXT, apply_time DATETIME, last_comment TEXT, last_review_user_id TEXT, last_review_time DATETIME, status TEXT, PRIMARY KEY (apply_id));
CREATE TABLE UDI_IKUN (UDI1 VARCHAR(100) NOT NULL, UDI2 TEXT, PROC_NAME TEXT, MODEL TEXT, TOP_UDI TEXT, PRIMARY KEY (UDI1));
CREATE TABLE IMPORT_BARCODE_FOR_CAMERA (file_name VARCHAR(100) NOT NULL, qty INT, create_user_id TEXT, create_time DATETIME, PRIMARY KEY (file_name));
CREATE TABLE IMPORT_BARCODE_FOR_CAMERA_DETAIL (file_name VARCHAR(100) NOT NULL, barcode VARCHAR(100) NOT NULL, di TEXT, sn TEXT, ex91 TEXT, ex92 TEXT, is_print INT, PRIMARY KEY (file_name, barcode));
CREATE TABLE bind_his (bind_id VARCHAR(20) NOT NULL, udi_parent VARCHAR(50) NOT NULL, create_user_id VARCHAR(20) NOT NULL, create_time DATETIME NOT NULL, PRIMARY KEY (bind_id));
CREATE TABLE bind_his_detail (bind_id VARCHAR(20) NOT NULL, udi VARCHAR(50) NOT NULL, PRIMARY KEY (bind_id, udi));
CREATE TABLE hy_ck_store_ck (id INT AUTO_INCREMENT PRIMARY KEY, lhr VARCHAR(10), yt VARCHAR(150));
CREATE TABLE udi_di_companycode_detail (companyCode TEXT, ZCZBHHZBAPZBH TEXT);
CREATE TABLE SAP_TRAN_LOG (order_id TEXT, box_type TEXT, di TEXT, sale_barcode TEXT, udi_10 TEXT, udi_11 TEXT, udi_17 TEXT, udi_code TEXT, udi_qty TEXT, create_user_id TEXT, create_time DATETIME);
INSERT INTO hy_user VALUES (1, 'admin');
-- the sample company's 厂商代码 with its 注册证, a few 器械目录分类代码 and one 质检 inspector (qc / 123456)
INSERT INTO udi_di_companycode (id, companycode, isPrimary, ZCRBARMC, TYSHXYDM) VALUES (1, '6970000', 1, '示例医疗器械有限公司', '91000000000000000X');
INSERT INTO udi_di_companycode_detail VALUES ('6970000', '国械注准20240001');
INSERT INTO udi_qxfl VALUES
('14-01-01', '14', '注输、护理和防护器械', '01', '注射、穿刺器械', '01', '注射泵'),
('14-14-01', '14', '注输、护理和防护器械', '14', '医护人员防护用品', '01', '防护口罩'),
('14-14-02', '14', '注输、护理和防护器械', '14', '医护人员防护用品', '02', '防护服');
INSERT INTO udi_checkuser VALUES (1, 'qc', '123456');
INSERT INTO udi_gencode VALUES ('401', 'SC', 'yyyyMMdd', 4, '2000-01-01', 0);
-- label field catalogue (bar_template adds the further fields itself)
INSERT INTO ysdtemplateinfo (ID, TemplateId, TmpFL) VALUES
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', 'UDI码'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', 'DI'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '生产批次'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '生产批次(无标识符)'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '生产日期'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '生产日期(yyyy.MM.dd)'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '生产日期(yyyy-MM-dd)'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '生产日期(年月日)'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '失效日期'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '失效日期(yyyy.MM.dd)'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '失效日期(yyyy-MM-dd)'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '失效日期(年月日)'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '序列号'),
(UUID(), '4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4', '序列号(无标识符)');

USE udi_cer;
CREATE TABLE udi_cer_company (udi_cer_company_id INT NOT NULL AUTO_INCREMENT, udi_cer_company_name TEXT, udi_cer_company_pwd_sp TEXT, udi_cer_company_pwd_smpz TEXT, udi_cer_company_pwd_dypz TEXT, udi_cer_company_sqlconnection TEXT, udi_cer_company_appId TEXT, udi_cer_company_appSecret TEXT, udi_cer_company_TYSHXYDM TEXT, udi_cer_company_updatepath TEXT, udi_cer_company_announce TEXT, udi_cer_company_UDILimitIS TINYINT(1), udi_cer_company_sqlconnection_erp TEXT, expire_date DATETIME, udi_cer_company_sercmy TEXT, pack_database TEXT, pack_datatable TEXT, PRIMARY KEY (udi_cer_company_id));
CREATE TABLE udi_cer_userinfo (udi_cer_userinfo_id INT NOT NULL AUTO_INCREMENT, udi_cer_userinfo_companyid INT, udi_cer_userinfo_username TEXT, udi_cer_userinfo_pwd TEXT, udi_cer_userinfo_phone TEXT, udi_cer_userinfo_companyname TEXT, udi_cer_userinfo_duedate DATETIME, udi_cer_userinfo_createdate DATETIME, user_character_id TEXT, PRIMARY KEY (udi_cer_userinfo_id));
CREATE TABLE udi_cer_menu (udi_cer_menu_id INT NOT NULL AUTO_INCREMENT, udi_cer_menu_Code INT, udi_cer_menu_Name TEXT, udi_cer_menu_Par_Code INT, PRIMARY KEY (udi_cer_menu_id));
CREATE TABLE udi_cer_userinfo_permission (udi_cer_userinfo_permission_id INT NOT NULL AUTO_INCREMENT, udi_cer_userinfo_permission_userid INT, udi_cer_userinfo_permission_menucode INT, PRIMARY KEY (udi_cer_userinfo_permission_id));
CREATE TABLE udi_cer_character (character_seq INT NOT NULL AUTO_INCREMENT, company_id INT, character_name TEXT, create_user_id TEXT, create_time DATETIME, PRIMARY KEY (character_seq)) AUTO_INCREMENT = 10001;
CREATE TABLE udi_certification (udi_certification_key VARCHAR(100) NOT NULL, PRIMARY KEY (udi_certification_key));
CREATE TABLE mbasatrsts (attr_type VARCHAR(100) NOT NULL, attr_group VARCHAR(100) NOT NULL, attr_name VARCHAR(100) NOT NULL, attr_key VARCHAR(100) NOT NULL, attr_value TEXT, delete_flag TEXT, create_time DATETIME, create_user_id TEXT, update_time DATETIME, update_user_id TEXT, PRIMARY KEY (attr_type, attr_group, attr_name, attr_key));
CREATE TABLE udi_file (udi_file_id INT NOT NULL AUTO_INCREMENT, udi_file_name TEXT, udi_file_originalname TEXT, udi_file_url TEXT, udi_file_time DATETIME, PRIMARY KEY (udi_file_id));
CREATE TABLE udi_video (udi_video_id INT NOT NULL AUTO_INCREMENT, udi_video_name TEXT, udi_video_originalname TEXT, udi_video_url TEXT, udi_video_time DATETIME, PRIMARY KEY (udi_video_id));
CREATE TABLE udi_mainpage (udi_mainpage_id INT NOT NULL AUTO_INCREMENT, udi_mainpage_line INT, udi_mainpage_text TEXT, udi_mainpage_picture_url TEXT, udi_mainpage_url TEXT, udi_mainpage_function TEXT, udi_mainpage_local_url TEXT, PRIMARY KEY (udi_mainpage_id));
CREATE TABLE LOG_HIS (id INT NOT NULL AUTO_INCREMENT, company_id INT, company_name TEXT, user_id INT, user_name TEXT, version TEXT, login_time DATETIME, login_ip TEXT, PRIMARY KEY (id));
CREATE TABLE udi_sj (udi_sj_id INT NOT NULL AUTO_INCREMENT, udi_sj_name TEXT, udi_sj_zf INT, udi_sj_sts TEXT, PRIMARY KEY (udi_sj_id));
CREATE TABLE udi_st_tm (udi_st_tm_id INT NOT NULL AUTO_INCREMENT, udi_st_tm_type TEXT, udi_st_tm_question TEXT, udi_st_tm_fs INT, PRIMARY KEY (udi_st_tm_id));
CREATE TABLE udi_log LIKE udi_company.udi_log;
INSERT INTO udi_cer_menu (udi_cer_menu_Code, udi_cer_menu_Name, udi_cer_menu_Par_Code) VALUES
(1,'DI管理',NULL),
(101,'DI生成',1),
(102,'DI生成审批',1),
(103,'DI查询',1),
(104,'DI上传',1),
(105,'DI下载',1),
(106,'扫码验证',1),
(108,'DI统计',1),
(109,'DI追溯',1),
(2,'包装管理',NULL),
(201,'包装关联',2),
(202,'扫码关联',2),
(203,'关联查询',2),
(207,'RFID标签打印',2),
(3,'帮助',NULL),
(301,'联系客服',3),
(302,'UDI相关原文',3),
(4,'UDI管理',NULL),
(401,'UDI生成',4),
(402,'模版设计',4),
(403,'打印模板审核',4),
(404,'UDI重打印',4),
(405,'即扫即贴',4),
(406,'UDI首检',4),
(407,'UDI码重打印申请',4),
(408,'UDI码重打印审核',4),
(409,'首检记录',4),
(410,'箱标打印',4),
(411,'标签重打',4),
(412,'UDI码打印',4),
(413,'RFID扫描打印',4),
(414,'重打印审核',4),
(5,'质量管理',NULL),
(501,'UDI抽检',5),
(502,'抽检查询',5),
(503,'质检报告',5),
(504,'视觉检测',5),
(505,'质检仪检测',5),
(6,'系统设置',NULL),
(601,'扫描枪设置',6),
(14,'仓储管理',NULL),
(1411,'扫码入库',14),
(1412,'扫码出库',14),
(1413,'入库单查询',14),
(1414,'出库单查询',14),
(1415,'出库查询',14),
(1416,'库存查询',14),
(1417,'UDI追溯',14),
(1419,'扫码出入库单',14),
(1420,'平板扫码入库',14),
(15,'销售管理',NULL),
(1501,'销售记录',15),
(1502,'金蝶扫码入库',15);
INSERT INTO udi_cer_company (udi_cer_company_id, udi_cer_company_name, udi_cer_company_pwd_sp, udi_cer_company_pwd_smpz, udi_cer_company_pwd_dypz, udi_cer_company_sqlconnection, udi_cer_company_sqlconnection_erp, udi_cer_company_appId, udi_cer_company_appSecret, udi_cer_company_TYSHXYDM, udi_cer_company_updatepath, expire_date) VALUES
(1, '示例医疗器械有限公司', '123456', '123456', '123456', 'server=127.0.0.1;port=3316;database=udi_company;uid=root;pwd=;SslMode=none;charset=utf8mb4;', 'server=127.0.0.1;port=3316;database=udi_company;uid=root;pwd=;SslMode=none;charset=utf8mb4;', 'sample-app', 'sample-secret', '91000000000000000X', '', '2099-12-31');
INSERT INTO udi_cer_userinfo (udi_cer_userinfo_id, udi_cer_userinfo_companyid, udi_cer_userinfo_username, udi_cer_userinfo_pwd, udi_cer_userinfo_companyname, udi_cer_userinfo_duedate, udi_cer_userinfo_createdate) VALUES
(1, 1, 'admin', '123456', '示例医疗器械有限公司', '2099-12-31', NOW()),
(2, 1, 'expired', '123456', '示例医疗器械有限公司', '2020-01-01', NOW());
INSERT INTO udi_cer_userinfo_permission (udi_cer_userinfo_permission_userid, udi_cer_userinfo_permission_menucode) SELECT 1, udi_cer_menu_Code FROM udi_cer_menu;
