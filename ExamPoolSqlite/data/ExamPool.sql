-- ExamPool bank: the tables the programs read and write, the rows they need to start
-- (trial edition) and a small sample. Built into bin/data/ExamPool.db by ExamPoolSqlite.csproj.
-- Flags read by the queries as text: isfav, enabled ('TRUE'/'FALSE'); IsGP, ShowPrint, ExamCopy ('True'/'False').
BEGIN;
CREATE TABLE appinfo(AppName TEXT,author TEXT,IsGP TEXT,AppEName TEXT,AppVersion TEXT,DbVersion TEXT,SNRegUrl TEXT);
CREATE TABLE usersetting(UserSettingID INTEGER PRIMARY KEY,REG_PROGGUID TEXT,RegNum TEXT,examdate TEXT,lastcptid TEXT,ShowPrint TEXT,ExamCopy TEXT);
CREATE TABLE source(srcid INTEGER PRIMARY KEY,source TEXT,sortid INTEGER);
CREATE TABLE subject(sbjid INTEGER PRIMARY KEY,subject TEXT,sortid INTEGER,enabled TEXT DEFAULT 'TRUE');
CREATE TABLE chapter(cptid INTEGER PRIMARY KEY,srcid INTEGER,sbjid INTEGER,chapter TEXT,sortid INTEGER,TestedNum INTEGER DEFAULT 0);
CREATE TABLE Style(styleid INTEGER PRIMARY KEY,style TEXT,type TEXT,explain TEXT,score REAL,sortid INTEGER,enabled TEXT DEFAULT 'TRUE');
CREATE TABLE Explain(eplid INTEGER PRIMARY KEY,explain TEXT);
-- tablename names the question table, tableid its row; eplid 0 means no explanation.
CREATE TABLE AllTest(alltestid INTEGER PRIMARY KEY,sbjid INTEGER,cptid INTEGER,styleid INTEGER,tablename TEXT,tableid INTEGER,eplid INTEGER DEFAULT 0,orderid INTEGER,isfav TEXT DEFAULT 'FALSE',TestedNum INTEGER DEFAULT 0);
CREATE TABLE atest(atestid INTEGER PRIMARY KEY,maintitle TEXT,answer TEXT,itemnum INTEGER,A TEXT,B TEXT,C TEXT,D TEXT,E TEXT);
CREATE TABLE xtest(xtestid INTEGER PRIMARY KEY,maintitle TEXT,answer TEXT,itemnum INTEGER,A TEXT,B TEXT,C TEXT,D TEXT,E TEXT);
CREATE TABLE pdtest(pdtestid INTEGER PRIMARY KEY,maintitle TEXT,answer TEXT,A TEXT,B TEXT);
CREATE TABLE a3test(a3testid INTEGER PRIMARY KEY,FrontTitle TEXT);
CREATE TABLE A3TestItem(A3TestItemID INTEGER PRIMARY KEY,a3testid INTEGER,itemorder INTEGER,maintitle TEXT,Answer TEXT,itemnum INTEGER,A TEXT,B TEXT,C TEXT,D TEXT,E TEXT);
CREATE TABLE btest(btestid INTEGER PRIMARY KEY,maintitle TEXT,itemnum INTEGER,A TEXT,B TEXT,C TEXT,D TEXT,E TEXT);
CREATE TABLE BTestItem(BTestItemID INTEGER PRIMARY KEY,btestid INTEGER,itemorder INTEGER,btitle TEXT,Answer TEXT);
CREATE TABLE jdtest(jdtestid INTEGER PRIMARY KEY,maintitle TEXT,answer TEXT);
CREATE TABLE tktest(tktestid INTEGER PRIMARY KEY,maintitle TEXT,answer TEXT);
CREATE TABLE TestInfo(infoid TEXT PRIMARY KEY,title TEXT,Content TEXT);
CREATE TABLE Courses(infoid TEXT PRIMARY KEY,title TEXT,Content TEXT,audio TEXT);
CREATE TABLE History(HistoryID INTEGER PRIMARY KEY,Caption TEXT,TestNum INTEGER,RightTestNum INTEGER,ReplyStartTime DATETIME,ReplyEndTime DATETIME,OldHistoryID INTEGER,Cptid INTEGER,TestKind INTEGER,Score REAL,UserScore REAL,ReplyDate DATETIME);
CREATE TABLE ReplyLog(ReplyLogID INTEGER PRIMARY KEY,HistoryID INTEGER,AllTestID INTEGER,ChildTableName TEXT,ChildTableID INTEGER,Answer TEXT,Reply TEXT,Score REAL,UserScore REAL,IsRight BOOLEAN);
CREATE TABLE ReportError(ReportErrorID INTEGER PRIMARY KEY,AllTestID INTEGER,Answer TEXT,RightAnswer TEXT,OtherError TEXT,IsReport BOOLEAN,IsExport BOOLEAN,OtherExtra TEXT);

INSERT INTO appinfo VALUES('执业药师','示例教育','False','ExamPoolSample','1.0','1.0','http://127.0.0.1:18080/reg.ashx');
INSERT INTO usersetting VALUES(1,'-1','','','','True','False');

INSERT INTO source VALUES(1,'执业药师考试题库',1);
INSERT INTO subject VALUES(1,'药学专业知识（一）',1,'TRUE');
INSERT INTO chapter VALUES(1,1,1,'第一章 药物与药学专业知识',1,0),(2,1,1,'第二章 常用药物与剂型',2,0);
INSERT INTO Style VALUES
(1,'最佳选择题','atest','最佳选择题（每题的备选答案中只有一个最佳答案）',1,1,'TRUE'),
(2,'配伍选择题','btest','配伍选择题（每组试题共用一组备选答案，每题只有一个正确答案，备选答案可重复选用）',1,2,'TRUE'),
(3,'综合分析选择题','a3test','综合分析选择题（每组试题基于同一个案例，每题只有一个最佳答案）',1,3,'TRUE'),
(4,'多项选择题','xtest','多项选择题（每题的备选答案中有2个或2个以上正确答案）',1,4,'TRUE'),
(5,'判断题','pdtest','判断题（判断下列说法是否正确）',1,5,'TRUE'),
(6,'填空题','tktest','填空题（在横线处填写正确答案）',2,6,'TRUE'),
(7,'简答题','jdtest','简答题（简要回答下列问题）',5,7,'TRUE');

INSERT INTO Explain VALUES
(1,'吸收、分布、代谢和排泄合称药物的体内过程，是药动学研究的内容。'),
(2,'半衰期指血药浓度下降一半所需的时间；首过效应指口服药物经肝脏代谢后进入体循环的药量减少。'),
(3,'血管紧张素转换酶抑制剂对糖尿病肾病有保护作用，干咳是其最常见的不良反应。'),
(4,'药物的颜色与吸收无关。'),
(5,'吸收是药物体内过程的第一步。'),
(6,'按发生机制可分为A型（与剂量相关）和B型（与剂量无关）两类。'),
(7,'地塞米松为糖皮质激素，青霉素为抗生素。'),
(8,'许多药物可以原形经肾脏排泄，并不都需要肝脏代谢。');

INSERT INTO atest VALUES
(1,'药物在体内的吸收、分布、代谢和排泄过程称为','A',5,'药物的体内过程','药效学','药物治疗学','药剂学','药物化学'),
(2,'下列给药途径中，起效最快的是','D',5,'口服','皮下注射','肌内注射','静脉注射','直肠给药'),
(3,'对乙酰氨基酚属于下列哪类药物','B',5,'抗生素','解热镇痛药','抗病毒药','降血糖药','抗凝血药');
INSERT INTO btest VALUES
(1,'药动学基本概念',5,'首过效应','生物利用度','半衰期','表观分布容积','清除率'),
(2,'常用剂型',5,'片剂','注射剂','软膏剂','栓剂','气雾剂');
INSERT INTO BTestItem VALUES
(1,1,1,'血药浓度下降一半所需的时间','C'),
(2,1,2,'口服药物经肝脏代谢后进入体循环的药量减少','A'),
(3,2,1,'经直肠给药的固体剂型','D'),
(4,2,2,'直接注入体内的无菌制剂','B');
INSERT INTO a3test VALUES
(1,'患者，男，65岁，诊断为高血压合并2型糖尿病，肾功能正常。'),
(2,'患儿，女，5岁，发热39℃，伴咽痛，医生建议使用对乙酰氨基酚退热。');
INSERT INTO A3TestItem VALUES
(1,1,1,'该患者降压首选的药物类别是','A',5,'血管紧张素转换酶抑制剂','噻嗪类利尿剂','β受体阻断剂','α受体阻断剂','中枢性降压药'),
(2,1,2,'服用卡托普利后最常见的不良反应是','C',5,'心动过速','低血糖','干咳','水肿','便秘'),
(3,2,1,'对乙酰氨基酚的主要作用是','B',5,'抗炎抗风湿','解热镇痛','抗血小板','抗菌','镇咳'),
(4,2,2,'过量服用对乙酰氨基酚最主要的毒性是','E',5,'耳毒性','骨髓抑制','光敏反应','胃出血','肝毒性');
INSERT INTO xtest VALUES
(1,'影响药物吸收的因素有','ABCD',5,'药物的理化性质','给药途径','胃肠道pH','胃排空速度','药物的颜色'),
(2,'属于非甾体抗炎药的有','ABD',5,'布洛芬','双氯芬酸','地塞米松','吲哚美辛','青霉素');
INSERT INTO pdtest VALUES
(1,'药物的半衰期越长，作用维持时间一般越长。','A','正确','错误'),
(2,'所有药物都必须经过肝脏代谢才能排出体外。','B','正确','错误');
INSERT INTO tktest VALUES
(1,'药物从给药部位进入血液循环的过程称为______。','吸收'),
(2,'青霉素类抗生素最严重的不良反应是______。','过敏性休克');
INSERT INTO jdtest VALUES
(1,'简述药物不良反应的主要类型。','副作用、毒性反应、后遗效应；'||char(13,10)||'变态反应、继发反应、特异质反应和药物依赖性。'),
(2,'简述处方调配中“四查十对”的内容。','查处方，对科别、姓名、年龄；查药品，对药名、剂型、规格、数量；'||char(13,10)||'查配伍禁忌，对药品性状、用法用量；查用药合理性，对临床诊断。');

-- alltestid,sbjid,cptid,styleid,tablename,tableid,eplid,orderid,isfav,TestedNum
INSERT INTO AllTest VALUES
(1,1,1,1,'atest',1,1,1,'FALSE',0),
(2,1,1,1,'atest',2,0,2,'FALSE',0),
(3,1,1,2,'btest',1,2,3,'FALSE',0),
(4,1,1,3,'a3test',1,3,4,'FALSE',0),
(5,1,1,4,'xtest',1,4,5,'FALSE',0),
(6,1,1,5,'pdtest',1,0,6,'FALSE',0),
(7,1,1,6,'tktest',1,5,7,'FALSE',0),
(8,1,1,7,'jdtest',1,6,8,'FALSE',0),
(9,1,2,1,'atest',3,0,9,'FALSE',0),
(10,1,2,2,'btest',2,0,10,'FALSE',0),
(11,1,2,3,'a3test',2,0,11,'FALSE',0),
(12,1,2,4,'xtest',2,7,12,'FALSE',0),
(13,1,2,5,'pdtest',2,8,13,'FALSE',0),
(14,1,2,6,'tktest',2,0,14,'FALSE',0),
(15,1,2,7,'jdtest',2,0,15,'FALSE',0);

INSERT INTO TestInfo VALUES
('001','药学专业知识（一）重点资料',''),
('001001','第一章 药物与药学专业知识',''),
('001001001','药物的体内过程','<h3>药物的体内过程</h3><p>药物的体内过程包括<b>吸收、分布、代谢和排泄</b>。</p><ul><li>吸收：药物从给药部位进入血液循环。</li><li>分布：药物随血液转运到各组织器官。</li><li>代谢：药物在体内发生化学结构的改变，主要在肝脏进行。</li><li>排泄：药物及其代谢物排出体外，主要经肾脏。</li></ul>'),
('001001002','药物的剂型与给药途径','<h3>药物的剂型与给药途径</h3><p>同一药物制成不同剂型，起效快慢不同：</p><table border="1"><tr><th>给药途径</th><th>起效</th></tr><tr><td>静脉注射</td><td>最快</td></tr><tr><td>吸入、肌内注射</td><td>较快</td></tr><tr><td>口服</td><td>较慢</td></tr></table>');
COMMIT;
