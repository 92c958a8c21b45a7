/*
 * Decides which prize to hand out by pacing the activity rows over time, and otherwise may replace
 * the fallback prize with a weighted random pick. FindSlot loads the activity rows. For each row
 * it divides the period from start to end into as many equal slots as its quota, capped by stock,
 * and compares the slots due with the draws already made. A row that is behind and inside its
 * period gets a chance that grows as its current slot runs out, and a hit writes that row's prize
 * into the ref arguments. If no row hits and the current prize belongs to an activity that has not
 * begun, up to 1000 weighted picks over sourceTable look for another prize.
 */
using System.Data;
using System;
using System.Linq;
using System.Windows;
using System.Data.SQLite;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace App
{
    public partial class MainWindow2 : Window
    {
        /// <summary>
        /// Returns false only when all 1000 weighted picks are rejected; every other path returns
        /// true, even when nothing was chosen. prizeSelected says whether selectedPrize or
        /// fallbackPrize is the current prize. totalWeight bounds the weighted pick and must stay
        /// below about 238.6 so that totalWeight times 9,000,000 fits in an int.
        /// </summary>
        private bool FindSlot(ref string selectedPrize, ref bool prizeSelected, ref string fallbackPrize, decimal totalWeight)
        {
            // Each entry is wrapped in the same delimiter string, so the later Contains checks
            // match whole entries and not parts of longer ones.
            string activityKeys = "";
            string prizeKeys = "";
            bool matched = false;
            // Taken once so every row and the fallback checks are measured against the same
            // moment.
            DateTime now = DateTime.Now;
            string sql = string.Concat(ResourceStrings2.GetResourceString(27794), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9033)), ResourceStrings2.GetResourceString(3454));
            DataSet activities = dataLoader.QueryDataSet(sql);
            foreach (DataRow row in activities.Tables[0].Rows)
            {
                DateTime startTime = Convert.ToDateTime(row[ResourceStrings2.GetResourceString(15773)]);
                // Earlier starts are moved up to cutoffDate, which also shortens periodLength and
                // elapsed.
                if (startTime < cutoffDate)
                {
                    startTime = cutoffDate;
                }
                DateTime endTime = Convert.ToDateTime(row[ResourceStrings2.GetResourceString(15778)]);
                int quota = Convert.ToInt32(row[ResourceStrings2.GetResourceString(15735)]);
                sql = string.Concat(ResourceStrings2.GetResourceString(27859), row[ResourceStrings2.GetResourceString(7432)].ToString(), ResourceStrings2.GetResourceString(27956), endTime.ToString(ResourceStrings2.GetResourceString(14197)), ResourceStrings2.GetResourceString(27981), startTime.ToString(ResourceStrings2.GetResourceString(14197)), ResourceStrings2.GetResourceString(3454));
                DataSet drawnSet = dataLoader.QueryDataSet(sql);
                int drawnCount = Convert.ToInt32(drawnSet.Tables[0].Rows[0][0]);

                int totalDraws = Convert.ToInt32(dataLoader.LookupValue(ResourceStrings2.GetResourceString(21449), string.Concat(ResourceStrings2.GetResourceString(28008), endTime.ToString(ResourceStrings2.GetResourceString(14197)), ResourceStrings2.GetResourceString(27981), startTime.ToString(ResourceStrings2.GetResourceString(14197)), ResourceStrings2.GetResourceString(3454)), ResourceStrings2.GetResourceString(28021)));
                int awardedCount = Convert.ToInt32(dataLoader.LookupValue(ResourceStrings2.GetResourceString(21449), string.Concat(ResourceStrings2.GetResourceString(17259), row[ResourceStrings2.GetResourceString(7432)].ToString(), ResourceStrings2.GetResourceString(3454)), ResourceStrings2.GetResourceString(28021)));
                int stockCount = Convert.ToInt32(dataLoader.LookupValue(ResourceStrings2.GetResourceString(7395), string.Concat(ResourceStrings2.GetResourceString(20140), row[ResourceStrings2.GetResourceString(7432)].ToString(), ResourceStrings2.GetResourceString(3454)), ResourceStrings2.GetResourceString(14520)));
                // A quota larger than the stock is cut down to the stock, so the slots only spread
                // prizes that can still be given.
                if (stockCount < quota)
                {
                    quota = stockCount;
                }
                double periodLength = (endTime - startTime).TotalSeconds;
                double elapsed = (now - startTime).TotalSeconds;
                // At the exact start, an elapsed value of 0 would give a dueCount of 0 and no
                // draw, so one second opens the first slot.
                if (elapsed == 0) elapsed = 1;
                // Example: a 3600 second period with quota 4 gives 900 second slots, and elapsed
                // 2000 gives dueCount ceil(2.22) = 3. With a positive period and quota 0 the
                // division gives infinity, so dueCount is 0 and the row is never drawn.
                double slotLength = periodLength / quota;
                int dueCount = (int)Math.Ceiling(elapsed / slotLength);
                if (dueCount > quota) dueCount = quota;
                // Before the start, elapsed is negative and dueCount is at most 0, so this test
                // fails for any non-negative drawnCount.
                if (drawnCount < dueCount && stockCount > awardedCount)
                {
                    if (now >= startTime)
                    {
                        if (now < endTime)
                        {
                            double drawFactor = 0;

                            // drawFactor is the seconds elapsed per draw in the window. Math.Round
                            // rounds halves to even, so 600 seconds over 200 draws gives 3, and a
                            // ratio under 0.5 gives 0.
                            if (totalDraws == 0)
                            {
                                drawFactor = 1;
                            }
                            else
                            {
                                drawFactor = Math.Round(elapsed / totalDraws);
                            }

                            // Fraction of the current slot already gone, rounded to two places as
                            // the branch bounds are. Example: (1000 - 900) / 900 gives 0.11.
                            double slotProgress = Math.Round((elapsed - (dueCount - 1) * slotLength) / slotLength, 2);

                            double chance = 0;

                            // The tiers climb with progress through the slot. A progress of 0.9 or
                            // more is handled further down.
                            if (slotProgress < 0.1)
                            {
                                chance = 0.01;
                            }

                            if (slotProgress < 0.3 && slotProgress >= 0.1)
                            {
                                chance = 0.03;
                            }

                            if (slotProgress < 0.5 && slotProgress >= 0.3)
                            {
                                chance = 0.08;
                            }

                            if (slotProgress < 0.7 && slotProgress >= 0.5)
                            {
                                chance = 0.1;
                            }

                            if (slotProgress < 0.9 && slotProgress >= 0.7)
                            {
                                chance = 0.2;
                            }

                            // Being behind by at least one whole earlier slot sets 0.2, overriding
                            // the tiers above but not the 1 set next for a nearly finished slot.
                            if (dueCount - 1 - drawnCount > 0)
                            {
                                chance = 0.2;
                            }

                            if (slotProgress >= 0.9)
                            {
                                chance = 1;
                            }

                            // A drawFactor of 0 zeroes the chance, and large factors are capped at
                            // 1.
                            chance = chance * drawFactor;
                            if (chance >= 1)
                            {
                                chance = 1;
                            }

                            // roll lies in 0 to 999 and matches when roll <= chance * 1000, so
                            // 0.03 matches 31 rolls, 1 matches all, and even 0 matches roll 0.
                            int roll = random.Next(0, 1000);

                            if (roll <= chance * 1000)
                            {
                                selectedPrize = row[ResourceStrings2.GetResourceString(28040)].ToString();
                                prizeSelected = true;
                                matched = true;
                                break;
                            }

                            // A missed draw still keeps this row when its prize is already the
                            // current prize. Otherwise continue moves on, and the row is not added
                            // to activityKeys or prizeKeys.
                            string currentPrize = prizeSelected ? selectedPrize : fallbackPrize;

                            if (currentPrize != row[ResourceStrings2.GetResourceString(28040)].ToString())
                                continue;

                            selectedPrize = row[ResourceStrings2.GetResourceString(28040)].ToString();
                            prizeSelected = true;
                            matched = true;
                            break;
                        }
                    }
                }
                // Reached only by rows that did not enter the draw block: those on schedule, out
                // of stock, or outside their period.
                activityKeys = activityKeys + ResourceStrings2.GetResourceString(1420) + row[ResourceStrings2.GetResourceString(7432)].ToString() + ResourceStrings2.GetResourceString(1420);
                prizeKeys = prizeKeys + ResourceStrings2.GetResourceString(1420) + row[ResourceStrings2.GetResourceString(28040)].ToString() + ResourceStrings2.GetResourceString(1420);
            }


            // The fallback search runs only when no row matched, and it looks up the activity row
            // for the current prize.
            if (!matched)
            {
                string candidate = prizeSelected ? selectedPrize : fallbackPrize;
                sql = string.Concat(ResourceStrings2.GetResourceString(27794), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9033)), ResourceStrings2.GetResourceString(28055), candidate);
                DataTable candidateTable = dataLoader.QueryDataSet(sql).Tables[0];
                if (candidateTable.Rows.Count > 0)
                {
                    var candidateRow = candidateTable.Rows[0];
                    DateTime candidateEnd = Convert.ToDateTime(candidateRow[ResourceStrings2.GetResourceString(15778)]);
                    DateTime candidateStart = Convert.ToDateTime(candidateRow[ResourceStrings2.GetResourceString(15773)]);
                    // Goes on only if the candidate is among the recorded prize values and its
                    // activity has neither ended nor begun.
                    if (prizeKeys.Contains(ResourceStrings2.GetResourceString(1420) + candidate + ResourceStrings2.GetResourceString(1420)))
                    {
                        if (now < candidateEnd)
                        {
                            if (now < candidateStart)
                            {
                                string pickedPrize = "";

                                string pickedKey = "";

                                int attempts = 0;

                                do
                                {
                                    attempts = attempts + 1;
                                    // random.Next excludes its upper bound, so target falls in [0,
                                    // totalWeight) in steps of 1/9,000,000. Example: totalWeight
                                    // 2.5 allows values up to 22,500,000, and a draw of 4,500,000
                                    // gives 0.5.
                                    decimal target = Convert.ToDecimal(random.Next(0, Convert.ToInt32(totalWeight * 9000000)) / 9e+06);
                                    decimal remaining = target;

                                    // With weights 0.3 and 0.4 and target 0.5, remaining goes to
                                    // 0.2 and then to -0.2, so the second row is picked. Rows with
                                    // zero weight, or a non-positive value in the second checked
                                    // column, are passed over. Because remaining stays at or below
                                    // 0, the next row that passes both checks is taken.
                                    for (int index = 0; index < sourceTable.Rows.Count; index++)
                                    {
                                        remaining = remaining - Convert.ToDecimal(sourceTable.Rows[index][ResourceStrings2.GetResourceString(14576)]);

                                        if (remaining <= 0)
                                        {
                                            if (Convert.ToDecimal(sourceTable.Rows[index][ResourceStrings2.GetResourceString(14576)]) > 0)
                                            {
                                                if (Convert.ToDecimal(sourceTable.Rows[index][ResourceStrings2.GetResourceString(23305)]) > 0)
                                                {
                                                    pickedPrize = sourceTable.Rows[index][ResourceStrings2.GetResourceString(23322)].ToString();
                                                    pickedKey = sourceTable.Rows[index][ResourceStrings2.GetResourceString(7395)].ToString();
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // pickedPrize and pickedKey persist across attempts, so an
                                    // attempt that finds no row tests the previous pick again. A
                                    // pick is accepted only if it differs from the candidate and
                                    // its key is not in activityKeys. It then becomes the
                                    // fallback, and prizeSelected is cleared.
                                    if (pickedPrize != candidate)
                                    {
                                        if (!activityKeys.Contains(ResourceStrings2.GetResourceString(1420) + pickedKey + ResourceStrings2.GetResourceString(1420)))
                                        {
                                            prizeSelected = false;
                                            fallbackPrize = pickedPrize;
                                            return true;
                                        }
                                    }


                                } while (attempts < 1000);

                                // After 1000 rejected attempts the failure is logged and shown,
                                // and false is returned.
                                errorLogger.WriteLogEntry3(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9033)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9038)));
                                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9043)));


                                return false;
                            }
                        }
                    }


                }
            }


            // Reached when a row matched, or when the candidate row is missing or fails the prize
            // or time checks.
            return true;
        }

    }
}
