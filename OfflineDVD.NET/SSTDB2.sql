-- SSTDB2: the studies to back up. A study's files are in ArchivePath\StudyDirectory; DVDName is
-- the label of the discs that hold it, NULL until then.
CREATE TABLE Studies (
    StudyID INT NOT NULL PRIMARY KEY,
    StudyDirectory VARCHAR(255) NOT NULL,
    ArchivePath VARCHAR(255) NOT NULL,
    DVDName VARCHAR(50) NULL
);
