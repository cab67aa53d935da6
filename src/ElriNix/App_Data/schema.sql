-- Schema of the ElriNix database (SQLite): the tables of the entity model Models/TWModel.edmx and the recruiter the Facebook pages name.
CREATE TABLE Jobs (
    JobId uniqueidentifier NOT NULL PRIMARY KEY,
    RecruiterId uniqueidentifier,
    JobTitle text,
    JobShortDesc text,
    JobLongDesc text,
    Tags text,
    SalaryRangeLow int,
    SalaryRangeHigh int,
    TravelRequired bit,
    Area text,
    JobPostedOn datetime,
    NumberOfPeopleRequired int
);
CREATE TABLE Recruiters (
    RecruiterId uniqueidentifier NOT NULL PRIMARY KEY,
    FacebookId integer,
    RegisterationDate datetime,
    PaymentModel int
);
CREATE TABLE Users (
    UserId uniqueidentifier NOT NULL PRIMARY KEY,
    FacebookId integer,
    FacebookXML text
);
CREATE TABLE UserJobs (
    UserJobId uniqueidentifier NOT NULL PRIMARY KEY,
    UserId uniqueidentifier,
    JobId uniqueidentifier,
    DateApplied datetime
);
INSERT INTO Recruiters (RecruiterId, FacebookId, RegisterationDate, PaymentModel) VALUES ('3f2b8c1e-5d4a-4e7b-9c6f-1a2b3c4d5e6f', 603974198, '2012-01-01 00:00:00', 0);
