/*
 * Handles a left click on the center button. It first rejects clicks that come too soon after a
 * reference time. Before initialization it may also build currentUser or open the participant
 * window. It then compares two database counts, may ask for confirmation and show a help popup,
 * and finally calls TryRefresh. Most early exits set isDetached, and the finally block then clears
 * isBusy3, re-enables and focuses LoadingPanel, and re-wires mouse handlers when the state is not
 * Idle.
 */
using System;
using System.Linq;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Management;
using System.Web;
using System.Windows.Markup;
using System.Data;
using App;
namespace App
{
    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {

        internal void gcenterbtn_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            isDetached = false;
            // This return comes before the try block, so the finally block does not run and
            // LoadingPanel keeps whatever hit-test state it already had.
            if (isLoaded) return;
            try
            {
                // Hit testing stays off while the click is processed, and the finally block turns
                // it back on.
                LoadingPanel.IsHitTestVisible = false;
                if (currentState != ViewState.Idle)
                {
                    // Outside Idle state the handler is removed first, so a repeat click cannot
                    // re-enter while this one runs.
                    LoadingPanel.MouseLeftButtonDown -= gcenterbtn_MouseLeftButtonDown;
                }

                // Before initialization the wait is measured from firstSessionStart against
                // firstSessionLimit seconds. After initialization it is measured from
                // lastSyncTime, with pageIndex as the limit in seconds.
                if (!initialized)
                {
                    DateTime now = DateTime.Now;
                    // A gap under 100 ms ends the click silently. For example, a 50 ms gap returns
                    // here, while a 2 s gap against a limit of 5 shows the wait message formatted
                    // with 5.
                    if ((now - firstSessionStart).TotalMilliseconds < 100.0)
                    {
                        isDetached = true;
                        return;
                    }
                    if ((now - firstSessionStart).TotalSeconds < firstSessionLimit)
                    {
                        errorLogger.ShowMessageBox(string.Format(ResourceStrings.ReadResourceByPath("لطفا حدود {0} ثانیه صبر کنید."),
                             this.firstSessionLimit), true);
                        isDetached = true;
                        return;
                    }

                }
                else
                {
                    DateTime now = DateTime.Now;
                    if ((now - lastSyncTime).TotalMilliseconds < 100.0)
                    {
                        isDetached = true;
                        return;
                    }
                    if ((now - lastSyncTime).TotalSeconds < this.pageIndex)
                    {
                        errorLogger.ShowMessageBox(string.Format(ResourceStrings.ReadResourceByPath("لطفا حدود {0} ثانیه صبر کنید."),
                            this.pageIndex), true);
                        isDetached = true;
                        return;
                    }

                }
                // This branch runs only before initialization and only while isBusy3 is false.
                if (!initialized)
                    if (!isBusy3)
                    {
                        if (isEditing)
                        {
                            // In editing mode currentUser is built from a formatted resource
                            // holding the current time as HH:mm and a random number from 0 to 99.
                            this.currentUser =
                                string.Format(ResourceStrings.ReadResourceByPath("با توجه به آمار {0} و ساعت {1} نفر پس از"),
                                DateTime.Now.ToString("HH:mm"),
                                this.random.Next(0, 100));
                        }
                        else
                        {
                            int index = 0;
                            // If any open SplashWindow2 already shows a DrawWindow, the click ends
                            // here without setting isDetached, so the finally block does not
                            // re-wire the handlers.
                            while (index < System.Windows.Application.Current.Windows.Count)
                            {
                                if (System.Windows.Application.Current.Windows[index].GetType() == typeof(SplashWindow2))
                                {
                                    SplashWindow2 splash = System.Windows.Application.Current.Windows[index] as SplashWindow2;
                                    if (splash.ContentPanel.GetType() == typeof(DrawWindow))
                                        return;
                                }
                                ++index;
                            }
                            // The participant window opens once refreshCount reaches
                            // refreshThreshold, and that happens before the currentUser check.
                            if (this.refreshCount >= this.refreshThreshold)
                            {
                                this.selman_Click(null, null);
                            }

                            // An empty currentUser ends the click, with focus back on
                            // LoadingPanel.
                            if (this.currentUser == "")
                            {
                                LoadingPanel.IsHitTestVisible = true;
                                LoadingPanel.Focus();
                                this.isDetached = true;
                                return;
                            }
                        }
                    }

                string str1 = "/wscoupons/WScoupons.mdb";
                DataSet dataSet = this.dataLoader.QueryDataSet(str1);
                string str2 = "/wscoupons/wsrapidoptions.mdb";
                DataSet ds = this.dataLoader.QueryDataSet(str2);
                // Only the first cell of each result is compared, as integers. When the first
                // value is less than or equal to the second (for example 10 against 10), the
                // exhausted-prizes message is shown and the click ends.
                if (Convert.ToInt32(dataSet.Tables[0].Rows[0][0]) <= Convert.ToInt32(ds.Tables[0].Rows[0][0]))
                {
                    this.errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath("متأسفانه جوایز به اتمام رسیده است. "));
                    LoadingPanel.IsHitTestVisible = true;
                    bool flag = this.LoadingPanel.Focus();
                    this.isDetached = true;
                    return;
                }
                // This branch needs NeedsUpdate and VerifyLegacyChecksum to return equal values.
                // It also needs the count of luckitems rows whose id is above the first row with
                // condition 0 to exceed ResolveLogStatus.
                if (this.errorLogger.NeedsUpdate() == this.errorLogger.VerifyLegacyChecksum() && Convert.ToInt32(this.dataLoader.QueryDataSet("SELECT count(*) from luckitems where id> (SELECT top 1 id from luckitems where condition=0)").Tables[0].Rows[0][0]) >
                    this.errorLogger.ResolveLogStatus())
                {
                    // Either answer ends the click as detached. A yes first shows a modal
                    // SplashWindow2 holding a HelpPanel with IsDone set.
                    if (this.errorLogger.PromptSave(ResourceStrings.ReadResourceByPath("آیا مطمئن هستید که با توجه به میزان تصادفی بودن "
                        + "گردونه، شانس شما می تواند بعد از این ها به برد برسد؟")))
                    {
                        System.Windows.Controls.UserControl content;
                        if (AppConfig.UseActivationView)
                            content = new HelpPanel();
                        else
                            content = new HelpPanel();
                        SplashWindow2 popup = new SplashWindow2();
                        popup.ContentPanel = content;
                        popup.IsDone = true;
                        popup.ShowDialog();
                        this.isDetached = true;
                        return;
                    }
                    else
                    {
                        this.isDetached = true;
                        return;
                    }
                }
                else
                {
                    // Random.Next(0, 100) returns 0 to 99, so the values 0, 1 and 2 trigger the
                    // refresh, about 3 clicks in 100.
                    if (this.random.Next(0, 100) <= 2)
                    {
                        this.errorLogger.RefreshLicenseState();
                    }
                }
                // A false result ends the click as detached. A true result leaves isDetached
                // false, so the finally block does not re-wire handlers.
                if (!this.TryRefresh())
                {
                    this.isDetached = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. The exit is marked detached, so the
                // finally block restores the panel and its handlers.
                this.errorLogger.LogException(ex);
                this.isDetached = true;
            }
            finally
            {
                // isBusy3 is cleared on every exit that entered the try block, including after an
                // exception.
                isBusy3 = false;
                LoadingPanel.IsHitTestVisible = true;
                LoadingPanel.Focus();
                // Handlers are re-wired only for detached exits outside Idle state. A click that
                // completes normally leaves the handler removed.
                if (this.isDetached && currentState !=
                    ViewState.Idle)
                    this.WireMouseHandlers();

            }
        }
    }
}
