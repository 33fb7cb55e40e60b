-- RentaRa database: every table and column that the program reads or writes, and what a
-- first start needs. Plain DDL that SQL Server and SQLite both accept.

create table oa_sys (csbh varchar(20), cssz varchar(200), csms varchar(100));

create table oa_employ (ygbh varchar(10), ygxm varchar(50), ygxb varchar(10), gzbm varchar(50),
  zwqx varchar(50), sfid varchar(30), zyxl varchar(50), mail varchar(100), tel varchar(50),
  mobl varchar(50), rzrq varchar(20), dlmm varchar(50), bzxx varchar(500), flg varchar(10));

create table oa_kqdays (ygxm varchar(50), ksrq varchar(20), jsrq varchar(20), days int, hours int,
  kqxx varchar(500), dtime varchar(20), flg varchar(10));

create table oa_notes (ygxm varchar(50), gzrq varchar(20), note varchar(4000));

create table oa_express (code varchar(50), kdgs varchar(100), yjzh varchar(50), name varchar(50),
  pawd varchar(50), site varchar(100), flg varchar(10), dzmd varchar(10), pic image, wzxx varchar(500));

create table oa_exphistory (dtime varchar(20), ygxm varchar(50), kdgs varchar(100), code varchar(50),
  flg varchar(10) default '', kddh varchar(50), lxr1 varchar(50), gsmc1 varchar(200), lxdh1 varchar(50),
  gsdz1 varchar(200), lxr2 varchar(50), gsmc2 varchar(200), lxdh2 varchar(50), gsdz2 varchar(200),
  bzxx varchar(500), khbh varchar(20));

create table kf_goods (gdbh varchar(20), gdmc varchar(100), gdxh varchar(100), gddw varchar(20),
  gdsl int, gdxx varchar(500), alert varchar(20), store varchar(50), clid int, gddj varchar(20));

create table kf_supply (khbh varchar(20), khmc varchar(200), lxr varchar(50), tel varchar(50),
  mobl varchar(50), fax varchar(50), qq varchar(50), mail varchar(100), khdz varchar(200),
  bzxx varchar(500), ygxm varchar(50), zone varchar(10), city varchar(10), zhrq varchar(20) default '',
  flg varchar(10), blob image);

create table kf_sales (htbh varchar(20), htrq varchar(20), htlx varchar(20), khbh varchar(20),
  khmc varchar(200), ygxm varchar(50), shr varchar(50), lxdh varchar(50), jhdd varchar(200),
  bzxx varchar(500), syje varchar(20), flg varchar(10), ends varchar(20));

create table kf_salesmx (htbh varchar(20), khbh varchar(20), khmc varchar(200), htrq varchar(20),
  gdbh varchar(20), gdmc varchar(100), gdxh varchar(100), gddw varchar(20), gdsl varchar(20),
  fhsl varchar(20) default '0', gddj varchar(20));

create table kf_orders (ddbh varchar(20), jllx varchar(20), htbh varchar(20), khbh varchar(20),
  khmc varchar(200), htrq varchar(20), cwdh varchar(20) default '', hjje varchar(20), ygxm varchar(50),
  xdxm varchar(50), dtime varchar(20), fhrq varchar(20) default '', flg varchar(10));

create table kf_ordersmx (ddbh varchar(20), jllx varchar(20), khbh varchar(20), khmc varchar(200),
  gdbh varchar(20), gdmc varchar(100), gdxh varchar(100), gddw varchar(20), gdsl varchar(20),
  gdxx varchar(500), xdxm varchar(50), dtime varchar(20), flg varchar(10));

create table xs_guest (khbh varchar(20), khmc varchar(200), lxr varchar(50), tel varchar(50),
  mobl varchar(50), khdz varchar(200), ygxm varchar(50), grup varchar(500) default '',
  zhrq varchar(20) default '', flg varchar(10), blob image);

create table xs_sales (htbh varchar(20), khbh varchar(20), khmc varchar(200), htlx varchar(20),
  htrq varchar(20), ygxm varchar(50), flg varchar(10), ends varchar(20), htje varchar(20),
  zkje varchar(20), syje varchar(20), shr varchar(50), lxdh varchar(50), jhdd varchar(200),
  bzxx varchar(500), jhqx varchar(50), oem varchar(20));

create table xs_salesmx (htbh varchar(20), khbh varchar(20), khmc varchar(200), htlx varchar(20),
  htrq varchar(20), ygxm varchar(50), flg varchar(10), spbh varchar(20), spmc varchar(100),
  spxh varchar(100), spxx varchar(500), spsl varchar(20), spdw varchar(20), spdj varchar(20),
  sjdj varchar(20), spje varchar(20), orq varchar(20) default '', fhsl varchar(20) default '0',
  wxr varchar(50), wxjl varchar(500), wxlx varchar(10));

create table xs_orders (ddbh varchar(20), jllx varchar(20), htbh varchar(20), khbh varchar(20),
  khmc varchar(200), htrq varchar(20), cwdh varchar(20) default '', ygxm varchar(50), xdxm varchar(50),
  dtime varchar(20), fhrq varchar(20) default '');

create table xs_ordersmx (ddbh varchar(20), spbh varchar(20), spmc varchar(100), spxh varchar(100),
  spdw varchar(20), spsl varchar(20));

create table cw_orders (cwdh int, ddbh varchar(20), jllx varchar(20), htbh varchar(20),
  khmc varchar(200), htrq varchar(20), htlx varchar(20), hjje varchar(20), ygxm varchar(50),
  xdxm varchar(50), dtime varchar(20));

create table cw_ordersmx (cwdh int, ddbh varchar(20), spbh varchar(20), spmc varchar(100), spxh varchar(100),
  spdw varchar(20), spsl varchar(20), spdj varchar(20), spje varchar(20));

create table cw_payment (khbh varchar(20), khmc varchar(200), ygxm varchar(50), xdxm varchar(50),
  htxx varchar(2000), sfrq varchar(20), sfje varchar(20), hkje varchar(20), sflx varchar(20),
  bzxx varchar(500), dtime varchar(20), flg varchar(10));

-- First start: one employee who can log in (admin / admin) with a role that holds every
-- authority letter, the delivery-note layout (1301), the backup file (1400), units and stores.
insert into oa_sys (csbh, cssz, csms) values ('2001', 'cefijklmnoqsuvwZ', '系统管理员');
insert into oa_employ (ygbh, ygxm, ygxb, gzbm, zwqx, sfid, zyxl, mail, tel, mobl, rzrq, dlmm, bzxx, flg)
  values ('8000', 'admin', '男', '经理室', '系统管理员', '', '', '', '', '', '2024-01-01', 'admin', '', '2');
insert into oa_sys (csbh, cssz, csms) values ('1301', 'FHD', '发货单格式');
insert into oa_sys (csbh, cssz, csms) values ('1400', '/tmp/RentaRa.bak', '备份文件');
insert into oa_sys (csbh, cssz, csms) values ('1101', '个', '单位');
insert into oa_sys (csbh, cssz, csms) values ('1102', '台', '单位');
insert into oa_sys (csbh, cssz, csms) values ('1103', '套', '单位');
insert into oa_sys (csbh, cssz, csms) values ('1201', '一号库房', '库房');
insert into oa_sys (csbh, cssz, csms) values ('1202', '二号库房', '库房');
