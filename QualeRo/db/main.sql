-- Schema of db/main.db, applied when main.db is missing.

create table tbDevice (
        id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
        createDateTime DATETIME,
        name TEXT,
        deviceTypeId INTEGER,
        protocolId INTEGER,
        devcieInstallDateTime DATETIME,
        capacity REAL,
        fileName TEXT,
        portType INTEGER,
        writeDBInterval INTEGER,
        ip TEXT,
        port INTEGER,
        com TEXT,
        baudrate INTEGER,
        dataBit INTEGER,
        stopBit INTEGER,
        parity INTEGER,
        writeTimeout INTEGER,
        readTimeout INTEGER,
        slaveId INTEGER,
        interruptType INTEGER
);

-- tbUnit, tbUnitDevice and its index as VersionCheck creates them
create table tbUnit (
        id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
        name TEXT NOT NULL unique -- 单元名称
);

create table tbUnitDevice (
        id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
        unitId INTEGER NOT NULL, -- 单元id

        -- 保证 deviceid唯一，设备和单元为多对一的关系
        deviceId INTEGER NOT NULL unique, -- 设备id

        -- 建立外键 并保证级联删除
        CONSTRAINT fk_UnitDevice_unitId FOREIGN KEY(unitId) REFERENCES tbUnit(id) on delete cascade,
        CONSTRAINT fk_UnitDevice_deviceId FOREIGN KEY(deviceId) REFERENCES tbDevice(id) on delete cascade
);

create index 'index_tbUnitDevice_unitId' on tbUnitDevice ('unitId' ASC);

create table tbUser (
        id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
        name TEXT,
        email TEXT,
        phone TEXT
);

-- column order is read by position in ViewAlertRelationUserDao
create table tbUserAlertRelation (
        id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
        userId INTEGER NOT NULL,
        relationType INTEGER NOT NULL,
        deviceType INTEGER NOT NULL,
        deviceId INTEGER NOT NULL,
        signalAddress INTEGER NOT NULL
);

create table tbAlert (
        id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
        type INTEGER NOT NULL,
        deviceId INTEGER NOT NULL,
        signalId INTEGER NOT NULL,
        dtime DATETIME NOT NULL,
        value TEXT,
        message TEXT,
        isAlert BOOLEAN NOT NULL
);

-- daily energy (kWh), one row per device and day
create table tbEnergy (
        deviceId INTEGER NOT NULL,
        dtime DATETIME NOT NULL,
        energy REAL,
        PRIMARY KEY (deviceId, dtime)
);

-- power (kW), one row per device and 5-minute time
create table tbPower (
        deviceId INTEGER NOT NULL,
        dtime DATETIME NOT NULL,
        power REAL,
        PRIMARY KEY (deviceId, dtime)
);
