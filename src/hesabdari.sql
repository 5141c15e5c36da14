create table chek
(
	code int primary key,
	shobe nvarchar(50),
	mablagh nvarchar(50),
	bank nvarchar(50),
	tarekh nvarchar(50),
	vazeyat nvarchar(50)
);
