-- The program's MariaDB schema and its plainest seed. Loaded by tools/db.sh; safe to load again
-- (it drops and recreates every table). Modules append their tables below the core ones.
SET NAMES utf8mb4;

DROP TABLE IF EXISTS wj_user;
CREATE TABLE wj_user (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  memberid VARCHAR(50) NOT NULL,
  username VARCHAR(50) NOT NULL,
  userpass VARCHAR(64) NOT NULL DEFAULT '',
  userjob VARCHAR(100) NOT NULL DEFAULT '',
  useremail VARCHAR(100) NOT NULL DEFAULT '',
  nick VARCHAR(100) NOT NULL DEFAULT '',
  terminalid VARCHAR(50) NOT NULL DEFAULT '',
  usergroup VARCHAR(50) NOT NULL DEFAULT '',
  userrole VARCHAR(50) NOT NULL DEFAULT '',
  userrolevalue VARCHAR(50) NOT NULL DEFAULT '',
  righttype VARCHAR(500) NOT NULL DEFAULT '',
  rightscope VARCHAR(500) NOT NULL DEFAULT '',
  rightmod VARCHAR(500) NOT NULL DEFAULT '',
  deleted VARCHAR(10) NOT NULL DEFAULT 'false',
  regdate DATETIME NULL,
  UNIQUE KEY uk_user (memberid, username)
) DEFAULT CHARSET = utf8mb4;

-- 账户组别与角色: the codes are those the registration gives an account
DROP TABLE IF EXISTS wj_usergroup;
CREATE TABLE wj_usergroup (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  groupcode VARCHAR(50) NOT NULL UNIQUE,
  groupname VARCHAR(100) NOT NULL DEFAULT ''
) DEFAULT CHARSET = utf8mb4;
INSERT INTO wj_usergroup (groupcode, groupname) VALUES ('24298', '默认组别');

DROP TABLE IF EXISTS wj_userrole;
CREATE TABLE wj_userrole (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  rolecode VARCHAR(50) NOT NULL UNIQUE,
  rolename VARCHAR(100) NOT NULL DEFAULT ''
) DEFAULT CHARSET = utf8mb4;
INSERT INTO wj_userrole (rolecode, rolename) VALUES ('24306', '默认角色');

-- 系统参数: ptype 'base' holds the base settings loaded at login
DROP TABLE IF EXISTS sysparam;
CREATE TABLE sysparam (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  ptype VARCHAR(50) NOT NULL,
  pname VARCHAR(100) NOT NULL,
  pvalue VARCHAR(2000) NOT NULL DEFAULT '',
  UNIQUE KEY uk_param (ptype, pname)
) DEFAULT CHARSET = utf8mb4;
-- cusTabShow: the feature codes switched on (every code the main window and home page check)
INSERT INTO sysparam (ptype, pname, pvalue) VALUES ('base', 'cusTabShow', '16146,16212,16242,17020,7054,7072,7098');

-- 登录记录: the login code of each user's latest session
DROP TABLE IF EXISTS sys_login;
CREATE TABLE sys_login (
  username VARCHAR(50) PRIMARY KEY,
  usercode VARCHAR(50) NOT NULL,
  logintime DATETIME NOT NULL
) DEFAULT CHARSET = utf8mb4;
DROP PROCEDURE IF EXISTS proAddSys;
CREATE PROCEDURE proAddSys(IN p_code VARCHAR(50), IN p_user VARCHAR(50)) REPLACE INTO sys_login (username, usercode, logintime) VALUES (p_user, p_code, NOW());

-- 短信队列: stat 'wait' until the gateway takes the message, then 'sent' with its senddate;
-- kind 'birthday' for the automatic birthday messages (mainkey = the customer's cf00)
DROP TABLE IF EXISTS sms_send;
CREATE TABLE sms_send (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  mobile VARCHAR(50) NOT NULL DEFAULT '',
  content VARCHAR(1000) NOT NULL DEFAULT '',
  stat VARCHAR(10) NOT NULL DEFAULT 'wait',
  kind VARCHAR(20) NOT NULL DEFAULT '',
  mainkey VARCHAR(50) NOT NULL DEFAULT '',
  username VARCHAR(50) NOT NULL DEFAULT '',
  senddate DATETIME NULL,
  regdate DATETIME NULL
) DEFAULT CHARSET = utf8mb4;
-- 短信设置: the gateway's address, the account on it, the birthday greeting
INSERT INTO sysparam (ptype, pname, pvalue) VALUES ('sms', 'gateway', 'http://127.0.0.1:8860/sms'), ('sms', 'account', 'demo'), ('sms', 'birthday', '祝您生日快乐，万事如意！');

-- 设置: the plain settings of each kind (ptype 'base', 'customer', 'sal', 'email');
-- weburl is the address FormWeb shows
INSERT INTO sysparam (ptype, pname, pvalue) VALUES ('base', 'weburl', 'http://127.0.0.1/'), ('base', 'company', '我的公司');
INSERT INTO sysparam (ptype, pname, pvalue) VALUES ('customer', 'custype', '普通客户,重要客户,VIP客户'), ('customer', 'cussource', '电话,网络,介绍');
INSERT INTO sysparam (ptype, pname, pvalue) VALUES ('sal', 'saltype', '现金,转账'), ('sal', 'salunit', '件,套,台');
INSERT INTO sysparam (ptype, pname, pvalue) VALUES ('email', 'smtpserver', '127.0.0.1'), ('email', 'smtpport', '25'), ('email', 'mailfrom', '');

-- 配件: the parts FormAddPart adds
DROP TABLE IF EXISTS jxc_part;
CREATE TABLE jxc_part (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  partno VARCHAR(50) NOT NULL DEFAULT '',
  partname VARCHAR(100) NOT NULL DEFAULT '',
  spec VARCHAR(100) NOT NULL DEFAULT '',
  unit VARCHAR(20) NOT NULL DEFAULT '',
  price VARCHAR(20) NOT NULL DEFAULT '',
  memo VARCHAR(500) NOT NULL DEFAULT '',
  memberid VARCHAR(50) NOT NULL DEFAULT '',
  username VARCHAR(50) NOT NULL DEFAULT '',
  regdate DATETIME NULL
) DEFAULT CHARSET = utf8mb4;

-- 打印模板: one template a receipt (its header and footer text)
DROP TABLE IF EXISTS print_template;
CREATE TABLE print_template (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  receipt VARCHAR(100) NOT NULL UNIQUE,
  header VARCHAR(2000) NOT NULL DEFAULT '',
  footer VARCHAR(2000) NOT NULL DEFAULT '',
  updtime DATETIME NULL
) DEFAULT CHARSET = utf8mb4;

-- 客户: cf00 the customer key (seeid), cf01 name, cf02 phone, cf03 mobile, cf04 company,
-- cf05 address, cf06 type, cf07 source, cf08 email, cf09 qq, cf10 remark, cf11 the tid as text
DROP TABLE IF EXISTS cf_customer;
CREATE TABLE cf_customer (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  cf00 VARCHAR(50) NOT NULL DEFAULT '',
  cf01 VARCHAR(100) NOT NULL DEFAULT '',
  cf02 VARCHAR(50) NOT NULL DEFAULT '',
  cf03 VARCHAR(50) NOT NULL DEFAULT '',
  cf04 VARCHAR(200) NOT NULL DEFAULT '',
  cf05 VARCHAR(200) NOT NULL DEFAULT '',
  cf06 VARCHAR(50) NOT NULL DEFAULT '',
  cf07 VARCHAR(50) NOT NULL DEFAULT '',
  cf08 VARCHAR(100) NOT NULL DEFAULT '',
  cf09 VARCHAR(50) NOT NULL DEFAULT '',
  cf10 VARCHAR(1000) NOT NULL DEFAULT '',
  cf11 VARCHAR(20) NOT NULL DEFAULT '',
  memberid VARCHAR(50) NOT NULL DEFAULT '',
  username VARCHAR(50) NOT NULL DEFAULT '',
  usergroup VARCHAR(50) NOT NULL DEFAULT '',
  birthday VARCHAR(10) NOT NULL DEFAULT '',
  regdate DATETIME NULL,
  KEY ix_cf00 (cf00),
  KEY ix_cf02 (cf02)
) DEFAULT CHARSET = utf8mb4;

-- 列定义: the columns of a table as lists and forms show them (visible 1/0, by sortno); the
-- customer's under the column editor's table value (19960)
DROP TABLE IF EXISTS define_column;
CREATE TABLE define_column (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  tablename VARCHAR(50) NOT NULL,
  field VARCHAR(50) NOT NULL,
  caption VARCHAR(100) NOT NULL DEFAULT '',
  width INT NOT NULL DEFAULT 100,
  visible INT NOT NULL DEFAULT 1,
  sortno INT NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;
INSERT INTO define_column (tablename, field, caption, width, visible, sortno) VALUES
  ('19960', 'cf00', '客户编号', 100, 0, 0), ('19960', 'cf01', '客户名称', 120, 1, 1),
  ('19960', 'cf02', '电话', 100, 1, 2), ('19960', 'cf03', '手机', 100, 1, 3),
  ('19960', 'cf04', '单位', 150, 1, 4), ('19960', 'cf05', '地址', 150, 1, 5),
  ('19960', 'cf06', '客户类型', 80, 1, 6), ('19960', 'cf07', '客户来源', 80, 1, 7),
  ('19960', 'cf08', '邮箱', 120, 1, 8), ('19960', 'cf09', 'QQ', 80, 1, 9),
  ('19960', 'cf10', '备注', 200, 1, 10), ('19960', 'birthday', '生日', 80, 1, 11),
  ('19960', 'cf11', '序号', 50, 0, 12);

-- 通知: ntype the kind, mainkey the key it concerns (a customer's cf00 ...), noticedate when
-- it is due, stat '' until handled, username whose notice it is
DROP TABLE IF EXISTS kh_notice;
CREATE TABLE kh_notice (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  ntype VARCHAR(50) NOT NULL DEFAULT '',
  title VARCHAR(200) NOT NULL DEFAULT '',
  content VARCHAR(2000) NOT NULL DEFAULT '',
  mainkey VARCHAR(50) NOT NULL DEFAULT '',
  noticedate DATETIME NULL,
  stat VARCHAR(50) NOT NULL DEFAULT '',
  username VARCHAR(50) NOT NULL DEFAULT '',
  memberid VARCHAR(50) NOT NULL DEFAULT '',
  regdate DATETIME NULL
) DEFAULT CHARSET = utf8mb4;

-- 回访: one visit of a customer (seeid = cf00, cftid = cf11) by username; review* the
-- review of that visit; nextdate the next follow-up, which AlarmService turns into a notice
DROP TABLE IF EXISTS kh_see;
CREATE TABLE kh_see (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  seeid VARCHAR(50) NOT NULL DEFAULT '',
  cftid VARCHAR(20) NOT NULL DEFAULT '',
  cfname VARCHAR(100) NOT NULL DEFAULT '',
  seecontent VARCHAR(2000) NOT NULL DEFAULT '',
  seedate DATETIME NULL,
  username VARCHAR(50) NOT NULL DEFAULT '',
  memberid VARCHAR(50) NOT NULL DEFAULT '',
  reviewcontent VARCHAR(2000) NOT NULL DEFAULT '',
  reviewuser VARCHAR(50) NOT NULL DEFAULT '',
  reviewdate DATETIME NULL,
  nextdate DATETIME NULL
) DEFAULT CHARSET = utf8mb4;

-- 成交: one deal with a customer (seeid = cf00): quantity and amount, by username
DROP TABLE IF EXISTS kh_sale;
CREATE TABLE kh_sale (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  seeid VARCHAR(50) NOT NULL DEFAULT '',
  cfname VARCHAR(100) NOT NULL DEFAULT '',
  product VARCHAR(200) NOT NULL DEFAULT '',
  quantity INT NOT NULL DEFAULT 0,
  amount DECIMAL(12,2) NOT NULL DEFAULT 0,
  saledate DATETIME NULL,
  username VARCHAR(50) NOT NULL DEFAULT '',
  memberid VARCHAR(50) NOT NULL DEFAULT '',
  regdate DATETIME NULL
) DEFAULT CHARSET = utf8mb4;

-- 模块组: the main toolbar's group buttons; wntype 1 = the main window, groupcodes the
-- comma-separated module (tab) codes of the group, groupimage an optional image file under the
-- run folder
DROP TABLE IF EXISTS wn_group;
CREATE TABLE wn_group (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  wntype INT NOT NULL DEFAULT 1,
  groupname VARCHAR(100) NOT NULL DEFAULT '',
  groupcodes VARCHAR(1000) NOT NULL DEFAULT '',
  groupimage VARCHAR(200) NOT NULL DEFAULT '',
  sortno INT NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;
INSERT INTO wn_group (wntype, groupname, groupcodes, sortno) VALUES
  (1, '客户管理', '18018,18036,18116', 1), (1, '营销服务', '18072,18092,18258', 2);
-- 主窗体启动时读取的参数 (类别与名称即程序读取时的编码): alarm (on), clearing the
-- notices at start (off), page size, the version (title and About)
INSERT INTO sysparam (ptype, pname, pvalue) VALUES ('16594', '16618', '16702'),
  ('16708', '16732', ''), ('16918', '16934', '20'), ('16460', '16484', 'V1.0');

-- 邮件: the emails sent to a customer (seeid = cf00) by username
DROP TABLE IF EXISTS kh_email;
CREATE TABLE kh_email (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  seeid VARCHAR(50) NOT NULL DEFAULT '',
  cfname VARCHAR(100) NOT NULL DEFAULT '',
  mailto VARCHAR(100) NOT NULL DEFAULT '',
  subject VARCHAR(200) NOT NULL DEFAULT '',
  content VARCHAR(4000) NOT NULL DEFAULT '',
  senddate DATETIME NULL,
  username VARCHAR(50) NOT NULL DEFAULT '',
  memberid VARCHAR(50) NOT NULL DEFAULT ''
) DEFAULT CHARSET = utf8mb4;

-- 工作报告: a user's report (rtype 日报/周报/月报) for reportdate
DROP TABLE IF EXISTS kh_workreport;
CREATE TABLE kh_workreport (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  rtype VARCHAR(20) NOT NULL DEFAULT '',
  title VARCHAR(200) NOT NULL DEFAULT '',
  content VARCHAR(4000) NOT NULL DEFAULT '',
  reportdate DATETIME NULL,
  username VARCHAR(50) NOT NULL DEFAULT '',
  memberid VARCHAR(50) NOT NULL DEFAULT '',
  regdate DATETIME NULL
) DEFAULT CHARSET = utf8mb4;

-- 出入库: one stock movement of a part (partno of jxc_part); stype the kind of movement
-- (UCStore.type), quantity and price, by username
DROP TABLE IF EXISTS jxc_store;
CREATE TABLE jxc_store (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  stype VARCHAR(50) NOT NULL DEFAULT '',
  partno VARCHAR(50) NOT NULL DEFAULT '',
  partname VARCHAR(100) NOT NULL DEFAULT '',
  quantity INT NOT NULL DEFAULT 0,
  price VARCHAR(20) NOT NULL DEFAULT '',
  storedate DATETIME NULL,
  remark VARCHAR(500) NOT NULL DEFAULT '',
  username VARCHAR(50) NOT NULL DEFAULT '',
  memberid VARCHAR(50) NOT NULL DEFAULT ''
) DEFAULT CHARSET = utf8mb4;

-- 通话记录: one call of the telephone box, as FormIndex.InsertTrecordEntity fills it:
-- cf01 number, cf02 end time, cf03 line (1-based), cf04 start time, cf05 duration in seconds,
-- cf06 recording (date + file name), cf07 time the caller id came, cf08 kind, cf09 area,
-- cf10 valid call (是/否), cf11 result, cf12 customer name; datasys the direction
DROP TABLE IF EXISTS tel_record;
CREATE TABLE tel_record (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  mainkey VARCHAR(50) NOT NULL DEFAULT '',
  regdate VARCHAR(20) NOT NULL DEFAULT '',
  memberid VARCHAR(50) NOT NULL DEFAULT '',
  vtable VARCHAR(50) NOT NULL DEFAULT '',
  username VARCHAR(50) NOT NULL DEFAULT '',
  datasys VARCHAR(20) NOT NULL DEFAULT '',
  usergroup VARCHAR(50) NOT NULL DEFAULT '',
  cf01 VARCHAR(50) NOT NULL DEFAULT '',
  cf02 VARCHAR(20) NOT NULL DEFAULT '',
  cf03 VARCHAR(10) NOT NULL DEFAULT '',
  cf04 VARCHAR(20) NOT NULL DEFAULT '',
  cf05 VARCHAR(20) NOT NULL DEFAULT '',
  cf06 VARCHAR(300) NOT NULL DEFAULT '',
  cf07 VARCHAR(20) NOT NULL DEFAULT '',
  cf08 VARCHAR(50) NOT NULL DEFAULT '',
  cf09 VARCHAR(50) NOT NULL DEFAULT '',
  cf10 VARCHAR(10) NOT NULL DEFAULT '',
  cf11 VARCHAR(500) NOT NULL DEFAULT '',
  cf12 VARCHAR(100) NOT NULL DEFAULT ''
) DEFAULT CHARSET = utf8mb4;

-- 号码归属地: prefix = the first 7 digits of a mobile number or a landline's area code
DROP TABLE IF EXISTS mobile_area;
CREATE TABLE mobile_area (
  tid INT AUTO_INCREMENT PRIMARY KEY,
  prefix VARCHAR(20) NOT NULL DEFAULT '',
  area VARCHAR(50) NOT NULL DEFAULT '',
  KEY ix_prefix (prefix)
) DEFAULT CHARSET = utf8mb4;
INSERT INTO mobile_area (prefix, area) VALUES
  ('010', '北京'), ('021', '上海'), ('020', '广东广州'), ('0755', '广东深圳'), ('0571', '浙江杭州'),
  ('1380013', '北京'), ('1391700', '上海'), ('1350276', '广东深圳'), ('1865710', '浙江杭州');
