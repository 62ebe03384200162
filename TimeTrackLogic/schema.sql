-- Schema of the time-tracking database (PostgreSQL). Ids are GUIDs kept as text. A time of day
-- is a timestamp on 1900-01-01 (09:00 is '1900-01-01 09:00'), except the class slots, which
-- are times.

CREATE TABLE schedules (
    idSchedules varchar(36) PRIMARY KEY,
    name varchar(100) NOT NULL,
    minWorkHours timestamp NOT NULL DEFAULT '1900-01-01',
    entryHour timestamp NOT NULL DEFAULT '1900-01-01',
    exitHour timestamp NOT NULL DEFAULT '1900-01-01',
    -- tolerances before and after the entry and the exit
    startEntryHour timestamp NOT NULL DEFAULT '1900-01-01',
    stopEntryHour timestamp NOT NULL DEFAULT '1900-01-01',
    startExitHour timestamp NOT NULL DEFAULT '1900-01-01',
    stopExitHour timestamp NOT NULL DEFAULT '1900-01-01',
    isento boolean,
    idProfile varchar(36),
    ignoreBreakHours integer,
    weekSchedule boolean,
    minWeekWorkHours timestamp,
    -- the time the schedule's day starts at, on the day before when startPreviousDay is set
    hourToChangeDay timestamp NOT NULL DEFAULT '1900-01-01',
    startPreviousDay boolean,
    minEmpQuant integer,
    maxEmpQuant integer,
    abbreviation varchar(10),
    color varchar(20),
    textColor varchar(20),
    isentoBreakTime timestamp,
    fixed1 boolean,
    fixedStart1 timestamp,
    fixedStop1 timestamp,
    fixed2 boolean,
    fixedStart2 timestamp,
    fixedStop2 timestamp,
    code varchar(20),
    notDiscountBreakIfWorkLessThan timestamp,
    availableToAllDepartments boolean,
    enabled boolean,
    weeklyComplementaryBreak boolean,
    weeklyRequiredBreak boolean,
    toleranceWeekIsento timestamp,
    monthIsento boolean,
    minMonthWorkHours timestamp,
    toleranceMonthIsento timestamp,
    countAsNightHours boolean
);

CREATE TABLE breaks (
    idBreaks varchar(36) PRIMARY KEY,
    idSchedules varchar(36) NOT NULL REFERENCES schedules ON DELETE CASCADE,
    duration timestamp NOT NULL,
    exitHour timestamp NOT NULL,
    entryHour timestamp NOT NULL,
    startEntryHour timestamp NOT NULL DEFAULT '1900-01-01',
    stopEntryHour timestamp NOT NULL DEFAULT '1900-01-01',
    startExitHour timestamp NOT NULL DEFAULT '1900-01-01',
    stopExitHour timestamp NOT NULL DEFAULT '1900-01-01',
    countToRemoveLunchHour boolean,
    proccessTimeAndMovs boolean
);

-- the schedule of an employee on a day
CREATE TABLE employeesSchedules (
    idEmployees varchar(36) NOT NULL,
    date date NOT NULL,
    idSchedules varchar(36) NOT NULL,
    PRIMARY KEY (idEmployees, date)
);

-- a schedule that replaces the employee's own on a day
CREATE TABLE schedulesChanges (
    idEmployees varchar(36) NOT NULL,
    date date NOT NULL,
    idScheduleAfter varchar(36) NOT NULL,
    PRIMARY KEY (idEmployees, date)
);

-- class slots
CREATE TABLE schoolSchedules (
    idSchoolSchedules varchar(36) PRIMARY KEY,
    startTime time NOT NULL,
    endTime time NOT NULL
);

-- class scales: the slots of each weekday, as comma-separated idSchoolSchedules
CREATE TABLE schoolSchedulesScales (
    idSchoolSchedulesScales varchar(36) PRIMARY KEY,
    name varchar(100) NOT NULL,
    mondaySchoolSchedules text,
    tuesdaySchoolSchedules text,
    wednesdaySchoolSchedules text,
    thursdaySchoolSchedules text,
    fridaySchoolSchedules text,
    saturdaySchoolSchedules text,
    sundaySchoolSchedules text
);

-- the class scale of an employee from startDate to endDate (open when null)
CREATE TABLE employeesSchoolSchedulesScales (
    idEmployees varchar(36) NOT NULL,
    idSchoolSchedulesScales varchar(36) NOT NULL REFERENCES schoolSchedulesScales ON DELETE CASCADE,
    startDate date NOT NULL,
    endDate date,
    PRIMARY KEY (idEmployees, idSchoolSchedulesScales, startDate)
);

-- the configuration: one value per member of ParametersDto, as invariant text
CREATE TABLE parameters (
    name varchar(100) PRIMARY KEY,
    value text
);

-- pictures of the employees; the company's is under the all-nines id
CREATE TABLE pictures (
    idEmployees varchar(36) NOT NULL,
    fileName varchar(100) NOT NULL,
    picture bytea NOT NULL,
    PRIMARY KEY (idEmployees, fileName)
);
