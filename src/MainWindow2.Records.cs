namespace App {
    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// Returns true only when every drawn entry was added to Records. Each failure path shows a
        /// message and returns false. Any exception is logged, shown and turned into false.
        /// </summary>
        private bool ProcessRecords() {
            int totalStock, rowIndex, checkIndex;
            string checkSql;
            System.Data.DataSet checkSet;
            int closedIndex;
            string closedSql;
            System.Data.DataSet closedSet;
            int round;
            string sql, winner;
            decimal totalWeight;
            int weightIndex;
            decimal randomValue, remaining;
            int pickIndex;
            System.Data.DataSet ruleSet;
            string candidate;
            bool matched;
            System.Data.DataRow ruleRow;
            int limit;
            System.DateTime now1;
            System.TimeSpan elapsed1;
            int elapsedValue1, chance1, index1;
            System.Data.DataSet prizeSet1;
            System.DateTime day1;
            System.Data.DataSet drawnSet1;
            int drawnCount1;
            string[] parts1;
            int pending1, part1;
            System.Data.DataSet countSet2;
            int drawCount2, chance2, index2;
            string[] parts2;
            int pending2, part2;
            System.DateTime now3;
            System.TimeSpan elapsed3;
            int elapsedValue3, chance3, index3;
            System.Data.DataSet prizeSet3;
            System.DateTime day3;
            System.Data.DataSet drawnSet3;
            int drawnCount3;
            string[] parts3;
            int pending3, part3;
            System.Data.DataSet countSet4;
            int drawCount4, chance4, index4;
            string[] parts4;
            int pending4, part4;
            System.DateTime now5, start5, end5;
            int chance5, index5;
            System.Data.DataSet prizeSet5, drawnSet5;
            int drawnCount5;
            string[] parts5;
            int pending5, part5, chance6, index6;
            System.Data.DataSet prizeSet6, drawnSet6;
            int drawnCount6;
            string recordSql;
            System.Data.DataSet recordSet;
            string[] winners;
            int winnerIndex;
            System.Data.DataSet prizeSet;
            System.Data.DataRow newRow, prizeRow;
            bool unavailable;
            decimal stockValue, remainingStock;
            string checkPrizeSql;
            System.Data.DataTable prizeTable;
            bool result;
            try {
                totalStock = 0;
                rowIndex = 0;
                // After RemoveAt, the next row shifts into rowIndex, and the decrement keeps it
                // from being skipped. Only rows with a positive count add to totalStock. For
                // example, counts 3, 0 and 2 leave two rows and a total of 5.
                while (rowIndex < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                    if (ObjectToIntConverter.ToInt(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), rowIndex), ResourceStrings2.GetResourceString(23305))) <= 0) {
                        DataRowRemover.RemoveRowAt(TableRowsReader.RowsOf(sourceTable), rowIndex);
                        rowIndex--;
                    } else {
                        totalStock += ObjectToIntConverter.ToInt(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), rowIndex), ResourceStrings2.GetResourceString(23305)));
                    }
                    rowIndex++;
                }
                // In the Loading and Ready states, each row is checked with a query keyed by
                // column 26707. A row is dropped when the first cell of that query is 0. The
                // decrement has the same reason as above.
                if (currentState == MainWindow2.ViewState.Loading || currentState == MainWindow2.ViewState.Ready) {
                    checkIndex = 0;
                    while (checkIndex < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                        checkSql = ThreeStringConcatenator.Join(ResourceStrings2.GetResourceString(26614), ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), checkIndex), ResourceStrings2.GetResourceString(26707))), ResourceStrings2.GetResourceString(26728));
                        checkSet = dataLoader.QueryDataSet(checkSql);
                        if (ObjectToIntConverter.ToInt(RowValueByIndexReader.ItemAt(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(checkSet), 0)), 0), 0)) == 0) {
                            DataRowRemover.RemoveRowAt(TableRowsReader.RowsOf(sourceTable), checkIndex);
                            checkIndex--;
                        }
                        checkIndex++;
                    }
                }
                // The Saving state uses a different query but the same rule for removing rows.
                if (currentState == MainWindow2.ViewState.Saving) {
                    closedIndex = 0;
                    while (closedIndex < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                        closedSql = ThreeStringConcatenator.Join(ResourceStrings2.GetResourceString(26761), ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), closedIndex), ResourceStrings2.GetResourceString(26707))), ResourceStrings2.GetResourceString(26858));
                        closedSet = dataLoader.QueryDataSet(closedSql);
                        if (ObjectToIntConverter.ToInt(RowValueByIndexReader.ItemAt(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(closedSet), 0)), 0), 0)) == 0) {
                            DataRowRemover.RemoveRowAt(TableRowsReader.RowsOf(sourceTable), closedIndex);
                            closedIndex--;
                        }
                        closedIndex++;
                    }
                }
                // totalStock was summed before the state filters above, so rows they removed still
                // count toward it.
                if (totalStock < 1) {
                    errorLogger.ShowMessage(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8933)));
                    return false;
                }
                searchText = "";
                System.Collections.IEnumerator ruleEnumerator;
                string[] parts;
                System.DateTime nextDay;
                char[] separators;
                // The loop runs a single round. Each round appends one winner and a separator to
                // searchText.
                for (round = 0; round < 1; round++) {
                    sql = "";
                    winner = "";
                    // This is zero with scale 2 (0.00).
                    totalWeight = new decimal(0, 0, 0, false, 2);
                    weightIndex = 0;
                    while (weightIndex < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                        totalWeight = DecimalAddition.Add(totalWeight, ObjectToDecimalConverter.ToDecimal(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), weightIndex), ResourceStrings2.GetResourceString(14576))));
                        weightIndex++;
                    }
                    // A zero total would leave no range to draw from, so the draw stops here with
                    // a message.
                    if (DecimalEquality.Compare(totalWeight, new decimal(0))) {
                        errorLogger.ShowMessage(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8938)));
                        return false;
                    }
                    // The random integer lies in [0, totalWeight × 9,000,000), and dividing by 9e6
                    // maps it back to [0, totalWeight) in steps of 1/9,000,000. For example,
                    // weights 0.5 and 1.5 give a total of 2.0 and a draw from Next(0, 18,000,000).
                    // A draw of 12,000,000 gives 1.3333. The product is used as an int bound, so a
                    // total of about 238.6 or more would exceed Int32.MaxValue.
                    randomValue = DoubleToDecimalConverter.ToDecimal(RandomRangeReader.Next(random, 0, DecimalToIntConverter.ToInt(DecimalMultiplication.Multiply(totalWeight, new decimal(9000000)))) / 9e+06);
                    remaining = randomValue;
                    pickIndex = 0;
                    // This is a cumulative walk. With the numbers above, 1.3333 − 0.5 = 0.8333
                    // stays positive and 0.8333 − 1.5 = −0.6667 lands on the second row. A row is
                    // taken only if both its weight and its count are positive. Otherwise the walk
                    // goes on, and winner can stay empty.
                    while (pickIndex < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                        remaining = DecimalSubtraction.Subtract(remaining, ObjectToDecimalConverter.ToDecimal(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), pickIndex), ResourceStrings2.GetResourceString(14576))));
                        if (DecimalLessOrEqual.Compare(remaining, new decimal(0))) {
                            if (DecimalGreaterThan.Compare(ObjectToDecimalConverter.ToDecimal(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), pickIndex), ResourceStrings2.GetResourceString(14576))), new decimal(0))) {
                                if (DecimalGreaterThan.Compare(ObjectToDecimalConverter.ToDecimal(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), pickIndex), ResourceStrings2.GetResourceString(23305))), new decimal(0))) {
                                    winner = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), pickIndex), ResourceStrings2.GetResourceString(23322)));
                                    break;
                                }
                            }
                        }
                        pickIndex++;
                    }
                    sql = ResourceStrings2.GetResourceString(15485);
                    ruleSet = dataLoader.QueryDataSet(sql);
                    candidate = "";
                    matched = false;
                    // Rules are tried in the order the query returns them. The first rule that
                    // ends with matched true replaces the weighted winner and stops the loop.
                    ruleEnumerator = EnumeratorFactory.GetEnumerator(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(ruleSet), 0)));
                    try {
                        while (EnumeratorAdvancer.MoveNext(ruleEnumerator)) {
                            ruleRow = (System.Data.DataRow)EnumeratorCurrent.Current(ruleEnumerator);
                            matched = false;
                            limit = 0;
                            // A missing or non-numeric limit leaves limit at 0. With 0, every
                            // "limit <=" test below clears matched, because the counts it is
                            // compared with are never negative.
                            try {
                                limit = ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15735)));
                            } catch {
                            }
                            // The type is compared after upper-casing both sides, so case does not
                            // matter.
                            if (StringEquality.Equal(UpperCaseConverter.Normalize(ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14659)))), UpperCaseConverter.Normalize(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8943))))) {
                                // Time-based rules apply only while searchText is empty, that is,
                                // before anything has been drawn in this call.
                                if (StringEquality.Equal(searchText, "")) {
                                    now1 = CurrentTimeReader.Now();
                                    elapsed1 = TimeDifference.Subtract(now1, windowActiveTime);
                                    elapsedValue1 = DoubleToIntConverter.ToInt(TruncatedValue.Truncate(TotalMinutesReader.Total(ref elapsed1)));
                                    // This rule fires when the whole minutes since
                                    // windowActiveTime are a positive multiple of the interval.
                                    // With an interval of 15, it fires at 45 minutes but not at 44
                                    // or at 0. An interval of 0 makes % throw
                                    // DivideByZeroException, which the outer catch turns into
                                    // false.
                                    if (elapsedValue1 % ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14567))) == 0 && elapsedValue1 != 0) {
                                        // Next(0, 100) returns 0–99 and the test is <=. A
                                        // percentage of 30 passes on 31 of 100 outcomes, 0 still
                                        // passes on one outcome, and 99 or more always passes.
                                        chance1 = RandomRangeReader.Next(random, 0, 100);
                                        if (chance1 <= ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15726)))) {
                                            candidate = ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(26891)));
                                            index1 = 0;
                                            // A row with this name and a count of 0 or below
                                            // blanks the candidate, and matched is set only on a
                                            // row with a positive count.
                                            while (index1 < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                                                if (StringEquality.Equal(ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index1), ResourceStrings2.GetResourceString(23322))), candidate)) {
                                                    if (ObjectToIntConverter.ToInt(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index1), ResourceStrings2.GetResourceString(23305))) <= 0) {
                                                        candidate = "";
                                                    } else {
                                                        candidate = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index1), ResourceStrings2.GetResourceString(23322)));
                                                        matched = true;
                                                    }
                                                }
                                                index1++;
                                            }
                                        }
                                        if (matched) {
                                            sql = StringConcatenator.Call(ResourceStrings2.GetResourceString(19764), candidate);
                                            prizeSet1 = dataLoader.QueryDataSet(sql);
                                            // Formatting and re-parsing now1 keeps only the parts
                                            // the format holds. The query then covers the span
                                            // from that value to one day later.
                                            day1 = DateStringParser.ParseDate(DateTimeFormatter.Format(ref now1, ResourceStrings2.GetResourceString(26906)));
                                            parts = new string[7];
                                            parts[0] = ResourceStrings2.GetResourceString(26945);
                                            parts[1] = DateTimeFormatter.Format(ref day1, ResourceStrings2.GetResourceString(26906));
                                            parts[2] = ResourceStrings2.GetResourceString(27018);
                                            nextDay = DateDaysAdder.AddDays(ref day1, 1d);
                                            parts[3] = DateTimeFormatter.Format(ref nextDay, ResourceStrings2.GetResourceString(26906));
                                            parts[4] = ResourceStrings2.GetResourceString(27045);
                                            parts[5] = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(prizeSet1), 0)), 0), ResourceStrings2.GetResourceString(7432)));
                                            parts[6] = ResourceStrings2.GetResourceString(3454);
                                            sql = StringArrayConcatenator.Concat(parts);
                                            drawnSet1 = dataLoader.QueryDataSet(sql);
                                            drawnCount1 = RowCountReader.CountOf(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(drawnSet1), 0)));
                                            string listText1 = searchText;
                                            separators = new char[1];
                                            separators[0] = ',';
                                            // pending counts how many times the candidate already
                                            // appears in searchText.
                                            parts1 = StringSplitter.Split(listText1, separators);
                                            pending1 = 0;
                                            for (part1 = 0; part1 < parts1.Length; part1++) {
                                                if (StringEquality.Equal(parts1[part1], candidate)) {
                                                    pending1++;
                                                }
                                            }
                                            // This is a daily cap. Entries already recorded for
                                            // the day plus entries pending in searchText must stay
                                            // below limit. With limit 3, 2 recorded and 1 pending,
                                            // the rule is blocked.
                                            if (limit <= drawnCount1 + pending1) {
                                                matched = false;
                                            }
                                        }
                                    }
                                }
                            }
                            if (StringEquality.Equal(UpperCaseConverter.Normalize(ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14659)))), UpperCaseConverter.Normalize(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8948))))) {
                                sql = ResourceStrings2.GetResourceString(27084);
                                countSet2 = dataLoader.QueryDataSet(sql);
                                drawCount2 = ObjectToIntConverter.ToInt(RowValueByIndexReader.ItemAt(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(countSet2), 0)), 0), 0));
                                // This rule fires when the total draw count is a positive multiple
                                // of the interval. A zero interval throws, as above.
                                if (drawCount2 % ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14567))) == 0 && drawCount2 > 0) {
                                    chance2 = RandomRangeReader.Next(random, 0, 100);
                                    if (chance2 <= ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15726)))) {
                                        candidate = ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(26891)));
                                        index2 = 0;
                                        while (index2 < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                                            if (StringEquality.Equal(ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index2), ResourceStrings2.GetResourceString(23322))), candidate)) {
                                                if (ObjectToIntConverter.ToInt(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index2), ResourceStrings2.GetResourceString(23305))) <= 0) {
                                                    candidate = "";
                                                } else {
                                                    candidate = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index2), ResourceStrings2.GetResourceString(23322)));
                                                    matched = true;
                                                }
                                            }
                                            index2++;
                                        }
                                    }
                                }
                                if (matched) {
                                    string listText2 = searchText;
                                    separators = new char[1];
                                    separators[0] = ',';
                                    parts2 = StringSplitter.Split(listText2, separators);
                                    pending2 = 0;
                                    for (part2 = 0; part2 < parts2.Length; part2++) {
                                        if (StringEquality.Equal(parts2[part2], candidate)) {
                                            pending2++;
                                        }
                                    }
                                    // Here only the entries already in searchText count toward
                                    // limit.
                                    if (limit <= pending2) {
                                        matched = false;
                                    }
                                }
                            }
                            if (StringEquality.Equal(UpperCaseConverter.Normalize(ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14659)))), UpperCaseConverter.Normalize(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8953))))) {
                                if (StringEquality.Equal(searchText, "")) {
                                    now3 = CurrentTimeReader.Now();
                                    elapsed3 = TimeDifference.Subtract(now3, windowActiveTime);
                                    elapsedValue3 = DoubleToIntConverter.ToInt(TruncatedValue.Truncate(TotalMinutesReader.Total(ref elapsed3)));
                                    // This rule fires once, in the minute where the whole elapsed
                                    // minutes equal the column exactly.
                                    if (elapsedValue3 == ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14567))) && elapsedValue3 != 0) {
                                        chance3 = RandomRangeReader.Next(random, 0, 100);
                                        if (chance3 <= ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15726)))) {
                                            candidate = ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(26891)));
                                            index3 = 0;
                                            while (index3 < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                                                if (StringEquality.Equal(ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index3), ResourceStrings2.GetResourceString(23322))), candidate)) {
                                                    if (ObjectToIntConverter.ToInt(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index3), ResourceStrings2.GetResourceString(23305))) <= 0) {
                                                        candidate = "";
                                                    } else {
                                                        candidate = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index3), ResourceStrings2.GetResourceString(23322)));
                                                        matched = true;
                                                    }
                                                }
                                                index3++;
                                            }
                                        }
                                        if (matched) {
                                            sql = StringConcatenator.Call(ResourceStrings2.GetResourceString(19764), candidate);
                                            prizeSet3 = dataLoader.QueryDataSet(sql);
                                            day3 = DateStringParser.ParseDate(DateTimeFormatter.Format(ref now3, ResourceStrings2.GetResourceString(26906)));
                                            parts = new string[7];
                                            parts[0] = ResourceStrings2.GetResourceString(26945);
                                            parts[1] = DateTimeFormatter.Format(ref day3, ResourceStrings2.GetResourceString(26906));
                                            parts[2] = ResourceStrings2.GetResourceString(27018);
                                            nextDay = DateDaysAdder.AddDays(ref day3, 1d);
                                            parts[3] = DateTimeFormatter.Format(ref nextDay, ResourceStrings2.GetResourceString(26906));
                                            parts[4] = ResourceStrings2.GetResourceString(27045);
                                            parts[5] = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(prizeSet3), 0)), 0), ResourceStrings2.GetResourceString(7432)));
                                            parts[6] = ResourceStrings2.GetResourceString(3454);
                                            sql = StringArrayConcatenator.Concat(parts);
                                            drawnSet3 = dataLoader.QueryDataSet(sql);
                                            drawnCount3 = RowCountReader.CountOf(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(drawnSet3), 0)));
                                            string listText3 = searchText;
                                            separators = new char[1];
                                            separators[0] = ',';
                                            parts3 = StringSplitter.Split(listText3, separators);
                                            pending3 = 0;
                                            for (part3 = 0; part3 < parts3.Length; part3++) {
                                                if (StringEquality.Equal(parts3[part3], candidate)) {
                                                    pending3++;
                                                }
                                            }
                                            if (limit <= drawnCount3 + pending3) {
                                                matched = false;
                                            }
                                        }
                                    }
                                }
                            }
                            if (StringEquality.Equal(UpperCaseConverter.Normalize(ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14659)))), UpperCaseConverter.Normalize(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8958))))) {
                                sql = ResourceStrings2.GetResourceString(27084);
                                countSet4 = dataLoader.QueryDataSet(sql);
                                drawCount4 = ObjectToIntConverter.ToInt(RowValueByIndexReader.ItemAt(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(countSet4), 0)), 0), 0));
                                // This rule fires when the next draw would be number N, that is
                                // count + 1 == N. With N = 10, it fires at a count of 9. Because
                                // the count must be positive, N = 1 never fires.
                                if (drawCount4 + 1 == ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14567))) && drawCount4 > 0) {
                                    chance4 = RandomRangeReader.Next(random, 0, 100);
                                    if (chance4 <= ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15726)))) {
                                        candidate = ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(26891)));
                                        index4 = 0;
                                        while (index4 < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                                            if (StringEquality.Equal(ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index4), ResourceStrings2.GetResourceString(23322))), candidate)) {
                                                if (ObjectToIntConverter.ToInt(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index4), ResourceStrings2.GetResourceString(23305))) <= 0) {
                                                    candidate = "";
                                                } else {
                                                    candidate = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index4), ResourceStrings2.GetResourceString(23322)));
                                                    matched = true;
                                                }
                                            }
                                            index4++;
                                        }
                                    }
                                }
                                if (matched) {
                                    string listText4 = searchText;
                                    separators = new char[1];
                                    separators[0] = ',';
                                    parts4 = StringSplitter.Split(listText4, separators);
                                    pending4 = 0;
                                    for (part4 = 0; part4 < parts4.Length; part4++) {
                                        if (StringEquality.Equal(parts4[part4], candidate)) {
                                            pending4++;
                                        }
                                    }
                                    if (limit <= pending4) {
                                        matched = false;
                                    }
                                }
                            }
                            if (StringEquality.Equal(UpperCaseConverter.Normalize(ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14659)))), UpperCaseConverter.Normalize(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8963))))) {
                                if (StringEquality.Equal(searchText, "")) {
                                    now5 = CurrentTimeReader.Now();
                                    start5 = ObjectToDateTimeConverter.ToDateTime(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15773)));
                                    end5 = ObjectToDateTimeConverter.ToDateTime(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15778)));
                                    // The window includes both ends: start5 <= now5 <= end5.
                                    if (DateTimeGreaterOrEqual.Compare(now5, start5)) {
                                        if (DateTimeGreaterOrEqual.Compare(end5, now5)) {
                                            chance5 = RandomRangeReader.Next(random, 0, 100);
                                            if (chance5 <= ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15726)))) {
                                                candidate = ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(26891)));
                                                index5 = 0;
                                                while (index5 < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                                                    if (StringEquality.Equal(ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index5), ResourceStrings2.GetResourceString(23322))), candidate)) {
                                                        if (ObjectToIntConverter.ToInt(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index5), ResourceStrings2.GetResourceString(23305))) <= 0) {
                                                            candidate = "";
                                                        } else {
                                                            candidate = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index5), ResourceStrings2.GetResourceString(23322)));
                                                            matched = true;
                                                        }
                                                    }
                                                    index5++;
                                                }
                                            }
                                        }
                                    }
                                    if (matched) {
                                        sql = StringConcatenator.Call(ResourceStrings2.GetResourceString(19764), candidate);
                                        prizeSet5 = dataLoader.QueryDataSet(sql);
                                        parts = new string[7];
                                        parts[0] = ResourceStrings2.GetResourceString(26945);
                                        // The range bounds come from the rule row and use format
                                        // 14197, not the day format used by the other rules.
                                        parts[1] = DateTimeFormatter.Format(ref start5, ResourceStrings2.GetResourceString(14197));
                                        parts[2] = ResourceStrings2.GetResourceString(27018);
                                        parts[3] = DateTimeFormatter.Format(ref end5, ResourceStrings2.GetResourceString(14197));
                                        parts[4] = ResourceStrings2.GetResourceString(27143);
                                        parts[5] = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(prizeSet5), 0)), 0), ResourceStrings2.GetResourceString(7432)));
                                        parts[6] = ResourceStrings2.GetResourceString(3454);
                                        sql = StringArrayConcatenator.Concat(parts);
                                        drawnSet5 = dataLoader.QueryDataSet(sql);
                                        drawnCount5 = RowCountReader.CountOf(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(drawnSet5), 0)));
                                        string listText5 = searchText;
                                        separators = new char[1];
                                        separators[0] = ',';
                                        parts5 = StringSplitter.Split(listText5, separators);
                                        pending5 = 0;
                                        for (part5 = 0; part5 < parts5.Length; part5++) {
                                            if (StringEquality.Equal(parts5[part5], candidate)) {
                                                pending5++;
                                            }
                                        }
                                        if (limit <= drawnCount5 + pending5) {
                                            matched = false;
                                        }
                                    }
                                }
                            }
                            if (StringEquality.Equal(UpperCaseConverter.Normalize(ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(14659)))), UpperCaseConverter.Normalize(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8998))))) {
                                // This rule applies only when currentUser equals the rule's user
                                // column. A match also sets hasHeaderRow, pendingCount and
                                // hasDetailRows, which ProcessSubmission reads to decide on its
                                // batch statement.
                                if (StringEquality.Equal(currentUser, ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15839))))) {
                                    chance6 = RandomRangeReader.Next(random, 0, 100);
                                    if (chance6 <= ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15726)))) {
                                        candidate = ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(26891)));
                                        index6 = 0;
                                        while (index6 < RowCountReader.CountOf(TableRowsReader.RowsOf(sourceTable))) {
                                            if (StringEquality.Equal(ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index6), ResourceStrings2.GetResourceString(23322))), candidate)) {
                                                if (ObjectToIntConverter.ToInt(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index6), ResourceStrings2.GetResourceString(23305))) <= 0) {
                                                    candidate = "";
                                                } else {
                                                    candidate = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(sourceTable), index6), ResourceStrings2.GetResourceString(23322)));
                                                    matched = true;
                                                    hasHeaderRow = true;
                                                    pendingCount = ObjectToIntConverter.ToInt(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(3691)));
                                                    hasDetailRows = ToBooleanConverter.ToBoolean(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15796)));
                                                }
                                            }
                                            index6++;
                                        }
                                    }
                                }
                                if (matched) {
                                    sql = StringConcatenator.Call(ResourceStrings2.GetResourceString(19764), candidate);
                                    prizeSet6 = dataLoader.QueryDataSet(sql);
                                    parts = new string[5];
                                    parts[0] = ResourceStrings2.GetResourceString(27180);
                                    parts[1] = ValueConverter.AsString(RowValueReader.ValueOf(ruleRow, ResourceStrings2.GetResourceString(15839)));
                                    parts[2] = ResourceStrings2.GetResourceString(27143);
                                    parts[3] = ValueConverter.AsString(RowValueReader.ValueOf(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(prizeSet6), 0)), 0), ResourceStrings2.GetResourceString(7432)));
                                    parts[4] = ResourceStrings2.GetResourceString(3454);
                                    sql = StringArrayConcatenator.Concat(parts);
                                    drawnSet6 = dataLoader.QueryDataSet(sql);
                                    // The first cell of the first row is read as the count.
                                    drawnCount6 = ObjectToIntConverter.ToInt(RowValueByIndexReader.ItemAt(DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(drawnSet6), 0)), 0), 0));
                                    // Reaching limit clears hasHeaderRow as well as matched, so
                                    // ProcessSubmission skips its batch statement.
                                    if (limit <= drawnCount6) {
                                        matched = false;
                                        hasHeaderRow = false;
                                    }
                                    // hasTotalRow marks this draw as the last one allowed. With
                                    // limit 5 and 4 recorded, it is true; with 3 recorded, it is
                                    // false.
                                    if (drawnCount6 == limit - 1) {
                                        hasTotalRow = true;
                                    } else {
                                        hasTotalRow = false;
                                    }
                                }
                            }
                            // matched reflects only the rule evaluated last, because it is reset
                            // at the top of each pass.
                            if (matched) {
                                winner = candidate;
                                break;
                            }
                        }
                    } finally {
                        // Disposal runs on break, return and exception alike.
                        System.IDisposable disposable = ruleEnumerator as System.IDisposable;
                        if (disposable != null) {
                            ObjectDisposer.Dispose(disposable);
                        }
                    }
                    // FindSlot can change candidate, matched and winner. A false result aborts the
                    // whole method.
                    if (!FindSlot(ref candidate, ref matched, ref winner, totalWeight)) {
                        return false;
                    }
                    if (matched) {
                        winner = candidate;
                    }
                    // A non-empty lastInput replaces the drawn winner, and both values are logged.
                    if (StringInequality.NotEqual(lastInput, "")) {
                        errorLogger.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(27271)), MessageBuilder.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(27278)), winner, lastInput), false);
                        winner = lastInput;
                    }
                    // The split and trim below both use ','. An empty winner leaves only
                    // separators, which trim to "" and lead to the no-result message.
                    searchText = ThreeStringConcatenator.Join(searchText, winner, ResourceStrings2.GetResourceString(1420));
                }
                separators = new char[1];
                separators[0] = ',';
                searchText = StringEndTrimmer.TrimEnd(searchText, separators);
                if (StringEquality.Equal(searchText, "")) {
                    errorLogger.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9003)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9003)));
                    errorLogger.ShowMessage(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9008)));
                    return false;
                }
                recordSql = ResourceStrings2.GetResourceString(27285);
                recordSet = dataLoader.QueryDataSet(recordSql);
                // Records is replaced on each call, so rows from earlier calls are gone.
                Records = TableCloner.CloneOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(recordSet), 0));
                string winnerText = searchText;
                separators = new char[1];
                separators[0] = ',';
                winners = StringSplitter.Split(winnerText, separators);
                for (winnerIndex = 0; winnerIndex < winners.Length; winnerIndex++) {
                    recordSql = StringConcatenator.Call(ResourceStrings2.GetResourceString(27336), winners[winnerIndex]);
                    prizeSet = dataLoader.QueryDataSet(recordSql);
                    newRow = DataRowFactory.NewRow(Records);
                    prizeRow = DataRowAtIndexReader.RowAt(TableRowsReader.RowsOf(TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(prizeSet), 0)), 0);
                    unavailable = false;
                    // The normalized text parsed here is the same text written into the new row at
                    // the cell set below.
                    stockValue = DecimalParser.Parse(errorLogger.NormalizeNumericText(ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(14576)))));
                    remainingStock = DecimalSubtraction.Subtract(ObjectToDecimalConverter.ToDecimal(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(14520))), ObjectToDecimalConverter.ToDecimal(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(27704))));
                    checkPrizeSql = ThreeStringConcatenator.Join(ResourceStrings2.GetResourceString(27721), ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(7432))), ResourceStrings2.GetResourceString(3454));
                    prizeTable = TableByIndexReader.TableAt(DataSetTablesReader.TablesOf(dataLoader.QueryDataSet(checkPrizeSql)), 0);
                    // An entry is unavailable when the difference of the two columns is 0 or
                    // below. It is also unavailable when stockValue is 0 or below, the check query
                    // returns no rows, and lastInput is empty.
                    if (DecimalLessOrEqual.Compare(remainingStock, new decimal(0))) {
                        unavailable = true;
                    }
                    if (DecimalLessOrEqual.Compare(stockValue, new decimal(0))) {
                        if (RowCountReader.CountOf(TableRowsReader.RowsOf(prizeTable)) == 0 && StringEquality.Equal(lastInput, "")) {
                            unavailable = true;
                        }
                    }
                    // Clearing lastInput here limits its exemption to the first winner.
                    lastInput = "";
                    if (unavailable) {
                        errorLogger.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9013)), StringConcatenator.Call(ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(7432))), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9018))));
                        errorLogger.ShowMessage(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9023)));
                        return false;
                    }
                    RowCellSetter.SetCell(newRow, ResourceStrings2.GetResourceString(14576), errorLogger.NormalizeNumericText(ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(14576)))));
                    RowCellSetter.SetCell(newRow, ResourceStrings2.GetResourceString(14520), ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(14520))));
                    RowCellSetter.SetCell(newRow, ResourceStrings2.GetResourceString(7432), ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(7432))));
                    RowCellSetter.SetCell(newRow, ResourceStrings2.GetResourceString(7384), ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(7384))));
                    RowCellSetter.SetCell(newRow, ResourceStrings2.GetResourceString(3691), ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(3691))));
                    RowCellSetter.SetCell(newRow, ResourceStrings2.GetResourceString(7451), ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(7451))));
                    RowCellSetter.SetCell(newRow, ResourceStrings2.GetResourceString(15465), ValueConverter.AsString(RowValueReader.ValueOf(prizeRow, ResourceStrings2.GetResourceString(15465))));
                    DataRowAdder.AddRow(TableRowsReader.RowsOf(Records), newRow);
                    // recordId grows by one for each added row, and ProcessSubmission embeds it in
                    // its query and update.
                    recordId++;
                }
                result = true;
            } catch (System.Exception ex) {
                errorLogger.LogException(ex);
                errorLogger.ShowMessage(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9028)));
                result = false;
            }
            return result;
        }
    }
}
