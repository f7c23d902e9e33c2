-- The food database. Potassium in mg per 100 g from the Standard Tables of Food Composition in
-- Japan (2020, 8th revised edition); ベクレル値 is the K-40 activity in Bq/kg, about 30.4 Bq per
-- gram of potassium, so mg/100 g x 0.304.
create table 食品群マスタ (
	食品群 text primary key
);

create table カリウム含有量テーブル (
	番号 integer primary key,
	食品群 text,
	大分類 text,
	小分類 text,
	食品名 text,
	カリウム含有量 numeric,
	ベクレル値 numeric
);

insert into 食品群マスタ values ('穀類');
insert into 食品群マスタ values ('いも及びでん粉類');
insert into 食品群マスタ values ('豆類');
insert into 食品群マスタ values ('野菜類');
insert into 食品群マスタ values ('果実類');

insert into カリウム含有量テーブル values (1, '穀類', 'こめ', '水稲穀粒', '精白米', 89, 27.1);
insert into カリウム含有量テーブル values (2, '穀類', 'こむぎ', 'パン類', '食パン', 86, 26.1);
insert into カリウム含有量テーブル values (3, '穀類', 'そば', 'ゆで', 'そば', 34, 10.3);
insert into カリウム含有量テーブル values (4, 'いも及びでん粉類', 'じゃがいも', '塊茎 生', 'じゃがいも', 410, 124.6);
insert into カリウム含有量テーブル values (5, 'いも及びでん粉類', 'さつまいも', '塊根 皮なし 生', 'さつまいも', 480, 145.9);
insert into カリウム含有量テーブル values (6, '豆類', 'だいず', '全粒 国産 乾', '大豆', 1900, 577.6);
insert into カリウム含有量テーブル values (7, '豆類', 'だいず', '納豆類', '糸引き納豆', 690, 209.8);
insert into カリウム含有量テーブル values (8, '豆類', 'だいず', '豆腐・油揚げ類', '木綿豆腐', 110, 33.4);
insert into カリウム含有量テーブル values (9, '野菜類', 'ほうれんそう', '葉 通年平均 生', 'ほうれんそう', 690, 209.8);
insert into カリウム含有量テーブル values (10, '野菜類', 'トマト類', '赤色トマト 果実 生', 'トマト', 210, 63.8);
insert into カリウム含有量テーブル values (11, '野菜類', 'きゅうり', '果実 生', 'きゅうり', 200, 60.8);
insert into カリウム含有量テーブル values (12, '果実類', 'バナナ', '生', 'バナナ', 360, 109.4);
insert into カリウム含有量テーブル values (13, '果実類', 'りんご', '皮なし 生', 'りんご', 120, 36.5);
