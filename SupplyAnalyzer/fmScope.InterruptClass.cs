/*
 * Keeps seven change flags in two sets: underscore-prefixed fields that SetAll raises and ClearAll
 * lowers, and plain fields that hold a snapshot copied from them by SampleAll.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using FenreTo;
using RL2000;
using static SupplyAnalyzer.fmScope.InterruptClass;
using System.Net.NetworkInformation;
using System.Net.Http;

namespace SupplyAnalyzer
{
    public partial class fmScope : Form
    {
        public class InterruptClass
        {
            public bool _filterChanged;

            public bool _frequencyChanged;

            public bool _sampleChanged;

            public bool _triggerChanged;

            public bool _timeBaseChanged;

            public bool _setupChanged;

            public bool _timeAutoscale;

            /// <summary>
            /// Snapshot fields: within this class only SampleAll writes them, so ClearAll leaves
            /// them holding the last sampled values.
            /// </summary>
            public bool filterChanged;

            public bool frequencyChanged;

            public bool sampleChanged;

            public bool triggerChanged;

            public bool setupChanged;

            public bool timeAutoscale;

            public bool timeBaseChanged;

            /// <summary>
            /// Resets only the underscore fields; calling SampleAll first keeps their values in the
            /// snapshot before they are lost.
            /// </summary>
            public void ClearAll()
            {
                _filterChanged = false;
                _frequencyChanged = false;
                _sampleChanged = false;
                _triggerChanged = false;
                _setupChanged = false;
                _timeAutoscale = false;
                _timeBaseChanged = false;
            }

            /// <summary>
            /// Copies each underscore flag to its plain twin, e.g. _timeAutoscale true gives
            /// timeAutoscale true, until the next call.
            /// </summary>
            public void SampleAll()
            {
                filterChanged = _filterChanged;
                frequencyChanged = _frequencyChanged;
                sampleChanged = _sampleChanged;
                triggerChanged = _triggerChanged;
                setupChanged = _setupChanged;
                timeAutoscale = _timeAutoscale;
                timeBaseChanged = _timeBaseChanged;
            }

            /// <summary>
            /// Marks every underscore flag true, so the next SampleAll reports all seven as
            /// changed.
            /// </summary>
            public void SetAll()
            {
                _filterChanged = true;
                _frequencyChanged = true;
                _sampleChanged = true;
                _triggerChanged = true;
                _setupChanged = true;
                _timeAutoscale = true;
                _timeBaseChanged = true;
            }
        }
    }
}
