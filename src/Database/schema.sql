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
