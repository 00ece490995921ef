CREATE TABLE tsbApplyDtl (
    tsbYear int NOT NULL,
    tsbApplyNo int NOT NULL,
    tsbApplySeq int NOT NULL,
    tsbBgtYear int NULL,
    tsbBgtMonth int NULL,
    tsbOutlayYear int NULL,
    tsbOutlayCode varchar(50) NULL,
    tsbBgtSourceCode varchar(50) NULL,
    tsbAccKind varchar(50) NULL,
    tsbBizCode varchar(50) NULL,
    tsbMoney decimal(18, 2) NULL,
    tsbMoney1 decimal(18, 2) NULL,
    tsbMemo nvarchar(500) NULL,
    tsbPlanCode varchar(50) NULL,
    tsbMemOfLegislative nvarchar(500) NULL,
    tsbBgtDepCode varchar(50) NULL,
    PRIMARY KEY (tsbYear, tsbApplyNo, tsbApplySeq)
);
