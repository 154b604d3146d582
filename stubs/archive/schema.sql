-- Stand-in for the database of the photo archive program, which is not in this repository: only the
-- tables and columns that Model/Server.cs reads and writes, as a 4.4.0 archive.
CREATE TABLE systeem (systeemkey VARCHAR(50) NOT NULL PRIMARY KEY, txtvalue VARCHAR(255));
CREATE TABLE categorie (categorieid INTEGER NOT NULL PRIMARY KEY, categorie VARCHAR(255));
CREATE TABLE reportage (reportageid INTEGER NOT NULL PRIMARY KEY, omschrijving VARCHAR(255), periodevan DATE, periodetot DATE,
  locatie VARCHAR(255), categorie INTEGER, flickrkey VARCHAR(50), flickruser VARCHAR(255));
CREATE TABLE favcat (favcatid INTEGER NOT NULL PRIMARY KEY, favcategorienaam VARCHAR(255), parentcatid INTEGER);
CREATE TABLE favorieten (favorietid INTEGER NOT NULL PRIMARY KEY, favomschrijving VARCHAR(255), favcatid INTEGER,
  flickrkey VARCHAR(50), flickruser VARCHAR(255));
CREATE TABLE al_assoc (parentid INTEGER NOT NULL, childid INTEGER NOT NULL);
CREATE TABLE film (filmid INTEGER NOT NULL PRIMARY KEY, jaar VARCHAR(10), volgnr VARCHAR(20));
CREATE TABLE foto (fotoid INTEGER NOT NULL PRIMARY KEY, filmid INTEGER, reportageid INTEGER, fotonr VARCHAR(20),
  defaultfilename VARCHAR(1024), filename VARCHAR(1024), photographer VARCHAR(255), omschrijving VARCHAR(4000),
  locatie VARCHAR(255), flickrkey VARCHAR(50), flickruser VARCHAR(255));
INSERT INTO systeem (systeemkey, txtvalue) VALUES ('dbVersion', '4.4.0');
COMMIT;
