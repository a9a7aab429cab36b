CREATE TABLE Plate (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    text TEXT,
    alphanumeric TEXT,
    phone TEXT,
    fullName TEXT,
    fullName_ascii TEXT,
    address TEXT,
    timeCreate TEXT,
    lastAppear TEXT,
    group_id INTEGER,
    groupName TEXT,
    platePath TEXT,
    framePath TEXT,
    note TEXT,
    vehicleType TEXT,
    count INTEGER,
    isDeleted INTEGER DEFAULT 0
);

CREATE TABLE Session (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    textIn TEXT,
    alphanumericIn TEXT,
    textOut TEXT,
    alphanumericOut TEXT,
    checkinTime TEXT,
    checkoutTime TEXT,
    platePathIn TEXT,
    framePathIn TEXT,
    platePathOut TEXT,
    framePathOut TEXT,
    score REAL,
    cameraID TEXT,
    productName TEXT,
    sentToCloud INTEGER DEFAULT 0,
    plate_id INTEGER,
    group_id INTEGER,
    groupName TEXT,
    status TEXT,
    isDeleted INTEGER DEFAULT 0
);

CREATE TABLE PlateGroup (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT,
    warning BOOLEAN,
    ignore BOOLEAN,
    notify BOOLEAN,
    showColor BOOLEAN,
    color TEXT,
    soundPath TEXT,
    isDeleted INTEGER DEFAULT 0
);

CREATE TABLE User (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    username TEXT,
    password TEXT,
    fullName TEXT,
    isDeleted INTEGER DEFAULT 0
);

INSERT INTO User(username, password, fullName) VALUES('admin', '21232F297A57A5A743894A0E4A801FC3', 'Administrator');
