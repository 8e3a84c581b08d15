/*
 * Builds a daily solar-energy workbook for one month from an .xls template.
 * SolarStationData.LoadData gathers inverter and unit figures from the DAO and monitor layers.
 * BindData then hands that data to SolarReport, and ExportReport clones the template sheet once
 * per day, fills each sheet and writes the file. SolarExcelItem holds the month, lifetime and
 * per-day energy of one inverter or one unit, and each unit is built by summing the inverters
 * assigned to it. LoadData must run before ExportReport, which reads the Year, Month, lists and
 * sums it sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QualeRo.Util;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using QualeRo.App;
using Model;
using System.Drawing.Drawing2D;
using DAO;
using Monitor;
using static Model.R;

namespace QualeRo.Menu
{
    /// <summary>
    /// ExportReport clones sheets into this workbook on every call, so a second call on the same
    /// instance starts from an already expanded workbook.
    /// </summary>
    class SolarReport
    {
        public string ProjectName{get;private set;}
        public const string FOLD = "excel";
        public const string FILE_NAME = "template.xls";
        private HSSFWorkbook workbook;
        private HSSFFont FontCellInvertor;
        private HSSFCellStyle StyleCellInvertor;
        /// <summary>
        /// Reads the whole template into memory and closes the stream before styling. The font and
        /// the bordered, centred style are created once here and shared by every block cell written
        /// later, so each report adds only one style to the workbook.
        /// </summary>
        public SolarReport(string projectName)
        {
            this.ProjectName = projectName;
            using (FileStream fs = new FileStream(MyApp.getFilePath(FOLD, FILE_NAME), FileMode.Open))
            {
                workbook = new HSSFWorkbook(fs);
            }
            FontCellInvertor = (HSSFFont)workbook.CreateFont();
            FontCellInvertor.Color = HSSFColor.Black.Index;
            FontCellInvertor.IsStrikeout = false;
            FontCellInvertor.FontHeightInPoints = 10;
            FontCellInvertor.FontName = iFont.FontDefault;

            StyleCellInvertor = (HSSFCellStyle)workbook.CreateCellStyle();
            StyleCellInvertor.BorderBottom = BorderStyle.Thin;
            StyleCellInvertor.BottomBorderColor = HSSFColor.Black.Index;
            StyleCellInvertor.BorderLeft = BorderStyle.Thin;
            StyleCellInvertor.LeftBorderColor = HSSFColor.Black.Index;
            StyleCellInvertor.BorderRight = BorderStyle.Thin;
            StyleCellInvertor.RightBorderColor = HSSFColor.Black.Index;
            StyleCellInvertor.BorderTop = BorderStyle.Thin;
            StyleCellInvertor.TopBorderColor = HSSFColor.Black.Index;
            StyleCellInvertor.Alignment = HorizontalAlignment.Center;
            StyleCellInvertor.VerticalAlignment = VerticalAlignment.Center;
            StyleCellInvertor.SetFont(FontCellInvertor);
        }

        /// <summary>
        /// Stores the data and returns this so the calls can chain, as in
        /// BindData(data).ExportReport(path); the data must already be loaded.
        /// </summary>
        public SolarReport BindData(SolarStationData solarStationData)
        {
            this.solarStationData = solarStationData;
            return this;
        }
        private SolarStationData solarStationData;


        public void ExportReport(string path)
        {
            //生成其他模板.
            for (int i = 2; i <= DateTime.DaysInMonth(solarStationData.Year, solarStationData.Month); i++)
            {
                // Sheet 0 serves day 1, and each copy of it is appended at index day minus 1 and
                // named from the day number. All cloning happens before any filling, so every copy
                // is the unfilled template.
                workbook.CloneSheet(0);
                workbook.SetSheetName(i - 1, string.Format(iString.SolarReport_SheetName,i));
            }

            // For a 30-day month, 29 clones give sheets 0 to 29, and sheet i receives day i+1.
            for (int i = 0; i < DateTime.DaysInMonth(solarStationData.Year, solarStationData.Month); i++)
            {
                 HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(i);
                 FillSheetDataAll(sheet, solarStationData.Year, solarStationData.Month, i + 1);
            }
            // FileMode.Create replaces any existing file at the chosen path.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                workbook.Write(fs);
                fs.Close();
            }
        }

        /// <summary>
        /// The sheet layout is row 0 for the caption, row 2 column 0 for the project name and row 3
        /// for the station totals. From row 4, two-row blocks are placed two per band, with columns
        /// 0 to 3 on the left and 4 to 7 on the right, and beginRow moves down two rows after each
        /// right-hand block.
        /// </summary>
        private void FillSheetDataAll(HSSFSheet sheet, int year, int month, int day)
        {
            string title = string.Format(iString.SolarReport_Excel_Title, year, month, day,ProjectName);
            SetCaption(sheet, title);
            sheet.GetRow(2).GetCell(0).SetCellValue(this.ProjectName);
            SetData1(sheet, day);
            int beginRow = 4;
            for (int i = 0; i < solarStationData.DeviceDatas.Count; i++)
            {
                // Even-indexed devices go to the left half and odd-indexed devices go to the right
                // half; for example, devices 0 and 1 share rows 4 and 5.
                if (i%2==0)
                {
                    FillSheetDataInvertor(solarStationData.DeviceDatas[i], day, sheet, beginRow,0);
                }
                else
                {
                    FillSheetDataInvertor(solarStationData.DeviceDatas[i], day, sheet, beginRow,4);
                    beginRow += 2;
                }
            }
            for (int i = 0; i < solarStationData.UnitDatas.Count; i++)
            {
                // Parity is offset by the device count so that units continue the same grid. With
                // 3 devices, device 2 takes row 6 on the left, then unit 0 gives (0+3)%2 = 1,
                // lands at row 6 on the right, and beginRow becomes 8.
                if ((i + solarStationData.DeviceDatas.Count) % 2 == 0)
                {
                    FillSheetDataInvertor(solarStationData.UnitDatas[i], day, sheet, beginRow,0);
                }
                else
                {
                    FillSheetDataInvertor(solarStationData.UnitDatas[i], day, sheet, beginRow, 4);
                    beginRow += 2;
                }
            }
            
        }

        private void FillSheetDataInvertor(SolarExcelItem invertor, int day,HSSFSheet sheet, int beginRow,int beginColumn)
        {
            // Day energy comes as text from the item's day map, while month and lifetime energy
            // use "0.##", which keeps at most two decimals, so 12.5 stays "12.5" and 3.0 becomes
            // "3".
            CreateInvertorData(invertor.name, invertor.GetDayEnergy(day), invertor.MonthEnergy.ToString("0.##"), invertor.TotalEnergy.ToString("0.##"), sheet, beginRow,beginColumn);
        }

        /// <summary>
        /// Writes one block of 2 rows by 4 columns at beginRow and beginColumn. The top row holds
        /// the name and three column headings, and the bottom row holds the three values under
        /// them. The first column of both rows is merged so the name spans the block. Template rows
        /// are reused when present and created only when missing.
        /// </summary>
        private void CreateInvertorData(string name, string cell1, string cell2, string cell3, HSSFSheet sheet, int beginRow,int beginColumn)
        {
            HSSFRow row1 = (HSSFRow)(sheet.GetRow(beginRow) ?? sheet.CreateRow(beginRow));
            row1.HeightInPoints=20;
            for (int i2 = beginColumn; i2 < beginColumn + 4; i2++)
            {
                // Each of the four cells is created fresh and given the shared style before any
                // text is written.
                HSSFCell cell = (HSSFCell)row1.CreateCell(i2);
                cell.CellStyle = StyleCellInvertor;
            }
            sheet.GetRow(beginRow).GetCell(beginColumn).SetCellValue(name);
            sheet.GetRow(beginRow).GetCell(beginColumn + 1).SetCellValue(iString.SolarReport_ColumnName_DayEnergy);
            sheet.GetRow(beginRow).GetCell(beginColumn + 2).SetCellValue(iString.SolarReport_ColumnName_MonthEnergy);
            sheet.GetRow(beginRow).GetCell(beginColumn + 3).SetCellValue(iString.SolarReport_ColumnName_TotalEnergy);

            HSSFRow row2 = (HSSFRow)(sheet.GetRow(beginRow + 1) ?? sheet.CreateRow(beginRow + 1));
            row2.HeightInPoints = 20;
            for (int i = beginColumn; i < beginColumn + 4; i++)
            {
                HSSFCell cell = (HSSFCell)row2.CreateCell(i);
                cell.CellStyle = StyleCellInvertor;
            }
            sheet.GetRow(beginRow + 1).GetCell(beginColumn + 1).SetCellValue(cell1);
            sheet.GetRow(beginRow + 1).GetCell(beginColumn + 2).SetCellValue(cell2);
            sheet.GetRow(beginRow + 1).GetCell(beginColumn + 3).SetCellValue(cell3);
            // Merges the name cell down over the value row. CellRangeAddress takes first row, last
            // row, first column, last column.
            sheet.AddMergedRegion(new CellRangeAddress(beginRow, beginRow + 1, beginColumn, beginColumn));
        }

        private void SetCaption(HSSFSheet sheet, string caption)
        {
            // Row 0 cell 0 must exist in the template; a null row or cell throws here, and the
            // form then reports a failed export.
            sheet.GetRow(0).GetCell(0).SetCellValue(caption);
        }

        /// <summary>
        /// Row 3 cells 1 to 7 must exist in the template. Cell 1 gets the station total for this
        /// sheet's day.
        /// </summary>
        private void SetData1(HSSFSheet sheet, int day)
        {
            //天发电量
            sheet.GetRow(3).GetCell(1).SetCellValue(solarStationData.GetDayEnergySum(day));

            // The month, year and lifetime sums and the money, SO2 and CO2 values are preformatted
            // strings set by LoadData, so they are written as text cells.
            sheet.GetRow(3).GetCell(2).SetCellValue(solarStationData.monthEnergySum);
            sheet.GetRow(3).GetCell(3).SetCellValue(solarStationData.yearEnergySum);
            sheet.GetRow(3).GetCell(4).SetCellValue(solarStationData.energySum);

            sheet.GetRow(3).GetCell(5).SetCellValue(solarStationData.moneySum);
            sheet.GetRow(3).GetCell(6).SetCellValue(solarStationData.so2Sum);
            sheet.GetRow(3).GetCell(7).SetCellValue(solarStationData.co2Sum);

        }


    }

    /// <summary>
    /// One block in the report, either an inverter or a unit, identified by id, with month and
    /// lifetime energy and a map from day of month to energy.
    /// </summary>
    class SolarExcelItem
    {
        public int id;
        public string name;
        public double MonthEnergy { get; set; }
        public double TotalEnergy { get; set; }
        public Dictionary<int,double> dayEnergys;
        public SolarExcelItem(int id, string name)
        {
            this.id = id;
            this.name = name;
        }
        /// <summary>
        /// A day missing from the map prints as "0". dayEnergys must be assigned first, and
        /// LoadData does this for every item it creates.
        /// </summary>
        public string GetDayEnergy(int day)
        {
            double energy;
            if (!dayEnergys.TryGetValue(day, out energy))
            {
                energy = 0;
            }
            return energy.ToString("0.##");
        }
    }

    /// <summary>
    /// Holds station-wide figures for one year and month plus the per-inverter and per-unit items.
    /// LoadData fills everything and returns the same instance.
    /// </summary>
    class SolarStationData
    {
        /// <summary>
        /// The sums are stored as "0.##" strings ready for the sheet, while dayOfMonthEnergySum is
        /// keyed by day of month and read through GetDayEnergySum.
        /// </summary>
        public string monthEnergySum;
        public string yearEnergySum;
        public string energySum;
        public Dictionary<int, double> dayOfMonthEnergySum;
        public List<SolarExcelItem> DeviceDatas { get; private set; }
        public List<SolarExcelItem> UnitDatas { get; private set; }
        public int Year { get; private set; }
        public int Month { get; private set; }

        public SolarStationData()
        {
        }


        /// <summary>
        /// Throws when the DAO returns null or no devices. Only devices whose type id equals the
        /// inverter type take part. Their ids drive the year, month and per-day station totals, and
        /// each becomes a DeviceDatas item in device-list order. The lifetime, money, CO2 and SO2
        /// figures all derive from the inverters' TotalEnergy.
        /// </summary>
        public SolarStationData LoadData(int year, int month)
        {
            // Year and Month are set first because FillInvertorData reads them for the per-day
            // query.
            this.Year = year;
            this.Month = month;
            List<DeviceData> devices = DeviceDao.getDevices();
            if (devices == null || devices.Count < 1)
            {
                throw new Exception("当前没有任何设备！");
            }
            List<int> idsInvertors = new List<int>();
            foreach (DeviceData item in devices)
            {
                if (item.deviceTypeId == (int)SolarType.EDeviceType.INVERTOR)
                {
                    idsInvertors.Add(item.id);
                }
            }
            yearEnergySum = String.Format("{0:0.##}", SolarReportDao.getEnergySumOfYear(idsInvertors, year));
            monthEnergySum = String.Format("{0:0.##}", SolarReportDao.getEnergySumOfMonth(idsInvertors, year, month));
            dayOfMonthEnergySum = SolarReportDao.getEnergySumDayOfMonth(idsInvertors, year, month);
            Dictionary<int, double> invertorMonthEnergySunList = SolarReportDao.getInvertorMonthEnergySumList(idsInvertors, year, month);
            // Running sum of every inverter's TotalEnergy, which later becomes energySum and feeds
            // the money and emission figures.
            double energy = 0;
            UnitDatas = new List<SolarExcelItem>();
            DeviceDatas = new List<SolarExcelItem>();
            foreach (DeviceData item in devices)
            {
                //获得所有的逆变器.
                if (item.deviceTypeId !=(int)SolarType.EDeviceType.INVERTOR)
                {
                    continue;
                }
                SolarExcelItem invertor = new SolarExcelItem(item.id, item.name);
                // FillInvertorData must run before FillUnitData, which adds this inverter's month,
                // total and per-day values into its unit.
                FillInvertorData(invertor, invertorMonthEnergySunList);
                DeviceDatas.Add(invertor);

                FillUnitData(item, invertor);

                energy += invertor.TotalEnergy;
            }
            energySum = energy.ToString("0.##");

            moneySum = SolarReduce.getTotalSaved(energy);
            double c=0;
            // CO2 and SO2 are lifetime energy times a configured factor; for example, energy 1000
            // with factor 0.5 gives "500".
            c = energy * Preference.Preference.FactorCO2;
            co2Sum = c.ToString("0.##");
            c = energy * Preference.Preference.FactorSO2;
            so2Sum = c.ToString("0.##");
            return this;
        }


        /// <summary>
        /// MonthEnergy comes from the per-inverter month map and defaults to 0 when the id is
        /// absent. TotalEnergy is read through the matching device in the monitor list. Input
        /// registers are searched first with code prefix "sid_04_", and hold registers with
        /// "sid_03_" are used otherwise. The first signal coded totalEnergy has its address
        /// appended, so address 12 gives "sid_04_12", which the DAO resolves with that signal's
        /// unit factor. An inverter absent from the monitor list gets 0.
        /// </summary>
        private void FillInvertorData(SolarExcelItem invertor,Dictionary<int, double> invertorMonthEnergySunList)
        {
            Dictionary<int, Monitor.Device> deviceList = MonitorManager.getInstance().getDeviceList();
            double invertorMonthEnergySun;
            if (!invertorMonthEnergySunList.TryGetValue(invertor.id, out invertorMonthEnergySun))
            {
                invertorMonthEnergySun = 0;
            }
            invertor.MonthEnergy = invertorMonthEnergySun;
            Monitor.Device iDevice;
            if (deviceList.TryGetValue(invertor.id, out iDevice))
            {
                string signalCodeTotalEnergy = "sid_04_";
                Dictionary<ushort, AnalogSignal> dictionary = iDevice.signalInputRegisters;
                if (dictionary == null)
                {
                    dictionary = iDevice.signalHoldRegisters;
                    signalCodeTotalEnergy = "sid_03_";
                }
                if (dictionary != null)
                {
                    foreach (var item in dictionary.Values)
                    {
                        if (item.signal.signalCode == "totalEnergy")
                        {
                            signalCodeTotalEnergy += item.signal.address.ToString();
                            invertorMonthEnergySun = SolarReportDao.getDeviceTotalEnergy(invertor.id, signalCodeTotalEnergy, item.signal.unitFactor);
                            break;
                        }
                    }
                }
            }
            else
            {
                invertorMonthEnergySun = 0;
            }
            invertor.TotalEnergy = invertorMonthEnergySun;
            invertor.dayEnergys = SolarReportDao.getInvertorDayOfMonthEnergyList(invertor.id, Year, Month);
        }

        /// <summary>
        /// A unit id of 0 means the inverter belongs to no unit. Otherwise the unit is found by id
        /// in UnitDatas, or created on first sight with this inverter's unit name and an empty day
        /// map. The inverter's totals and per-day values are then added to it. Inverters with day 1
        /// = 5, and with day 1 = 3 and day 2 = 4, in one unit give day 1 = 8 and day 2 = 4.
        /// </summary>
        private void FillUnitData(DeviceData item,SolarExcelItem invertor)
        {
            if (item.unitId == 0)
            {
                return;
            }
            SolarExcelItem unit = null;
            for (int i = 0; i < UnitDatas.Count; i++)
            {
                if (UnitDatas[i].id == item.unitId)
                {
                    unit = UnitDatas[i];
                    break;
                }
            }
            if (unit == null)
            {
                unit = new SolarExcelItem(item.unitId, item.unitName);
                unit.dayEnergys =new Dictionary<int,double>();
                UnitDatas.Add(unit);
            }
            unit.TotalEnergy += invertor.TotalEnergy;
            unit.MonthEnergy += invertor.MonthEnergy;
            double energySum;
            //累加每天的发电量
            foreach (KeyValuePair<int, double> dayEnergy in invertor.dayEnergys)
            {
                if (unit.dayEnergys.TryGetValue(dayEnergy.Key, out energySum))
                {
                    unit.dayEnergys[dayEnergy.Key] = dayEnergy.Value + energySum;
                }
                else
                {
                    unit.dayEnergys.Add(dayEnergy.Key, dayEnergy.Value);
                }
            }
        }

        /// <summary>
        /// Returns the station total for one day, or "0" when that day has no entry.
        /// </summary>
        public string GetDayEnergySum(int day)
        {
            double energySum;
            if (!dayOfMonthEnergySum.TryGetValue(day, out energySum))
            {
                energySum = 0;
            }
            return energySum.ToString("0.##");
        }

       
        /// <summary>
        /// These stay empty until LoadData assigns the money, SO2 and CO2 values.
        /// </summary>
        public string moneySum = "";
        public string so2Sum = "";
        public string co2Sum = "";
        public string dayMaxSun = "";
        public string dayAverageTempreture = "";
        public string dayMaxPower = "";

        
    }
}
