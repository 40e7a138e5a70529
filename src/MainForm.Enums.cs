using System.Windows.Forms;
using System.Threading;
using System.Resources;
using OfficeOpenXml;
using OfficeOpenXml.Table;
using OfficeOpenXml.Style;

using MathNet.Numerics;
using System.Windows.Forms.VisualStyles;

using System.Windows.Forms.DataVisualization.Charting;

namespace ElmeRel
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Plots one hard-coded demo point on each chart per call and uses counter as the time
        /// value, so x runs from 0 to 11. This method never changes counter, so the caller must
        /// advance it or the same point is added again.
        /// </summary>
        private void AddSampleDataPoint()
        {
            // A counter outside 0 to 11 matches no case: nothing is plotted, but the delay and the
            // progress step below still run.
            switch (counter)
            {
                // Speed starts at 110 at time 0, then goes 200, 300 and so on up to 1200 at time
                // 11. Force falls over the same steps from 10000 to 6000.
                case 0:
                    AddDataPointToChart(rpmTimeChartControl, 0, 110);
                    AddDataPointToChart(forceTimeChartControl, 0, 10000);
                    break;

                case 1:
                    AddDataPointToChart(rpmTimeChartControl, 1, 200);
                    AddDataPointToChart(forceTimeChartControl, 1, 9900);

                    break;

                case 2:
                    AddDataPointToChart(rpmTimeChartControl, 2, 300);
                    AddDataPointToChart(forceTimeChartControl, 2, 9800);

                    break;

                case 3:
                    AddDataPointToChart(rpmTimeChartControl, 3, 400);
                    AddDataPointToChart(forceTimeChartControl, 3, 9600);

                    break;

                case 4:
                    AddDataPointToChart(rpmTimeChartControl, 4, 500);
                    AddDataPointToChart(forceTimeChartControl, 4, 9400);

                    break;

                case 5:
                    AddDataPointToChart(rpmTimeChartControl, 5, 600);
                    AddDataPointToChart(forceTimeChartControl, 5, 9100);

                    break;

                case 6:
                    AddDataPointToChart(rpmTimeChartControl, 6, 700);
                    AddDataPointToChart(forceTimeChartControl, 6, 8800);

                    break;

                case 7:
                    AddDataPointToChart(rpmTimeChartControl, 7, 800);
                    AddDataPointToChart(forceTimeChartControl, 7, 8400);

                    break;

                case 8:
                    AddDataPointToChart(rpmTimeChartControl, 8, 900);
                    AddDataPointToChart(forceTimeChartControl, 8, 7900);

                    break;

                case 9:
                    AddDataPointToChart(rpmTimeChartControl, 9, 1000);
                    AddDataPointToChart(forceTimeChartControl, 9, 7500);

                    break;


                case 10:
                    AddDataPointToChart(rpmTimeChartControl, 10, 1100);
                    AddDataPointToChart(forceTimeChartControl, 10, 7000);

                    break;

                case 11:
                    AddDataPointToChart(rpmTimeChartControl, 11, 1200);
                    AddDataPointToChart(forceTimeChartControl, 11, 6000);

                    break;
            }

            // Sleep blocks the calling thread for 200 ms on every call. On the UI thread the form
            // neither repaints nor takes input meanwhile, so twelve calls stall it for at least
            // 2.4 seconds.
            Thread.Sleep(200);
            // The bar advances on every call, even when nothing was plotted, so its Maximum and
            // Step decide whether twelve calls fill it.
            pointsProgressBar.PerformStep();



        }

        /// <summary>
        /// Defines the Units.
        /// </summary>
        public enum Units
        {
            /// <summary>
            /// Defines the N.
            /// </summary>
            N,

            /// <summary>
            /// Defines the kgf.
            /// </summary>
            kgf,

            /// <summary>
            /// Defines the lbf.
            /// </summary>
            lbf,

            /// <summary>
            /// Defines the none.
            /// </summary>
            none
        }

        /// <summary>
        /// Defines the MachineType.
        /// </summary>
        public enum MachineType {
            /// <summary>
            /// Members are numbered from 0 in the order listed. Inserting or reordering a name
            /// changes the integer of every member after it, including none, wherever those
            /// integers are stored or cast.
            /// </summary>
            lathe, mill, lathe1T1SP,
             lathe1T2SP, lathe2SP, lathe2T1SP,
            lathe2T2SP, lathe3T2SP, none
        }

        /// <summary>
        /// Defines the ManualTestStatus.
        /// </summary>
        public enum ManualTestStatus
        {
            /// <summary>
            /// Defines the done.
            /// </summary>
            done,

            /// <summary>
            /// Defines the starting.
            /// </summary>
            starting,

            /// <summary>
            /// Defines the waitForAutoStart.
            /// </summary>
            waitForAutoStart,

            /// <summary>
            /// Defines the restart.
            /// </summary>
            restart,

            /// <summary>
            /// Defines the stop.
            /// </summary>
            stop,

            /// <summary>
            /// Defines the readyForDataCollection.
            /// </summary>
            readyForDataCollection,

            /// <summary>
            /// Defines the collectingData.
            /// </summary>
            collectingData,

            /// <summary>
            /// Defines the processData.
            /// </summary>
            processData,

            /// <summary>
            /// Defines the createExcelFile.
            /// </summary>
            createExcelFile,

            /// <summary>
            /// Defines the canceled.
            /// </summary>
            canceled,

            /// <summary>
            /// Defines the idle.
            /// </summary>
            idle,

            /// <summary>
            /// Defines the abort.
            /// </summary>
            abort
        }

        /// <summary>
        /// Defines the LinkStatus.
        /// </summary>
        public enum LinkStatus
        {
            /// <summary>
            /// Defines the openPort.
            /// </summary>
            openPort,

            /// <summary>
            /// Defines the waitPortOpened.
            /// </summary>
            waitPortOpened,

            /// <summary>
            /// Defines the disconnected.
            /// </summary>
            disconnected,

            /// <summary>
            /// Defines the canceled.
            /// </summary>
            canceled,

            /// <summary>
            /// Defines the connected.
            /// </summary>
            connected,

            /// <summary>
            /// Defines the linkActive.
            /// </summary>
            linkActive,

            /// <summary>
            /// Defines the connecting.
            /// </summary>
            connecting,

            /// <summary>
            /// Defines the confirmReset.
            /// </summary>
            confirmReset,

            /// <summary>
            /// Defines the testLink.
            /// </summary>
            testLink,

            /// <summary>
            /// Defines the disconnect.
            /// </summary>
            disconnect,

            /// <summary>
            /// Defines the readSensor.
            /// </summary>
            readSensor,

            /// <summary>
            /// Defines the resetSensor.
            /// </summary>
            resetSensor,

            /// <summary>
            /// Defines the processSensorInfo.
            /// </summary>
            processSensorInfo,

            /// <summary>
            /// Defines the notConnected.
            /// </summary>
            notConnected,

            /// <summary>
            /// Defines the linkNotWorking.
            /// </summary>
            linkNotWorking,

            /// <summary>
            /// Defines the setInitialUnits.
            /// </summary>
            setInitialUnits,

            /// <summary>
            /// Defines the sensorReset.
            /// </summary>
            sensorReset
        }

        /// <summary>
        /// Defines the Languages.
        /// </summary>
        public enum Languages
        {
            /// <summary>
            /// Defines the English.
            /// </summary>
            English,

            /// <summary>
            /// Defines the Spanish.
            /// </summary>
            Spanish,

            /// <summary>
            /// Defines the Japanese.
            /// </summary>
            Japanese,

            /// <summary>
            /// Defines the none.
            /// </summary>
            none
        }

    }
}
