/*
 * Hosts one SeisFrame inside panel1 and lets the user open a seismic section from a SEG-Y file,
 * from a SEG-D file, or from a section object already in memory, then change trace, time and
 * amplitude scales with three toolbar sliders. Each instance registers itself in a static list
 * under a numeric id and leaves it on FormClosed; Exit closes every registered form. Opening goes
 * through initialSeisView, which saves the draw args and scroll offset, closes the old section and
 * resets the sliders; the frame then loads the data and the offset is restored. Frame events flow
 * back to toggle buttons, fill the status bar and resync the sliders after zooming.
 */
using SeisView.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using SeisControl.Slider;
using SeisDo.Log;
using SeisMap.Layers;
using SeisMap.Layers.Seis;
using SeisMap.SeisPlot;
using SeisMap.SeisPlot.Events;
using SeisMap.SeisPlot.Helper;
using SeisMap.Tools;
using Base.Geo.Geo3D;
using SeisMap.Tools.Zoom;
using System.Drawing;
using SectionDao.Seis;
using SeisMap.Axes;
using SectionDao.Horzn;
using SectionDao.Faults;
using SeisData.Segd;

namespace SeisView
{
    public partial class FormSeisView : DockContent
    {
        #region - Instance Form ----------
        /// <summary>
        /// Window text restored by CloseSegy once a section is closed.
        /// </summary>
        const string title = "SeisView";
        /// <summary>
        /// Static registry shared by all instances; null until the first form is constructed.
        /// </summary>
        public static List<FormSeisView> Forms { get; private set; }
        /// <summary>
        /// Largest registered id, or 0 for no forms. Ids 1 and 3 give 3, so the next form gets 4;
        /// closing the form with the highest id lets the next new form reuse that id.
        /// </summary>
        private static int MaxFormID
        {
            get
            {
                if (Forms == null || Forms.Count == 0) return 0;
                return (from form in Forms
                        select form.FormId).Concat(new[] { 0 }).Max();
            }
        }

        private static void AddInstForm(FormSeisView form)
        {
            if (Forms == null) Forms = new List<FormSeisView>();
            Forms.Add(form);
        }

        /// <summary>
        /// Removes only the first entry with a matching id; a null list or unknown id does nothing.
        /// </summary>
        internal static void RemoveInstForm(int formId)
        {
            if (Forms == null) return;
            int iremove = -1;
            for (int i = 0; i < Forms.Count; i++)
            {
                if (Forms[i].FormId == formId)
                {
                    iremove = i;
                    break;
                }
            }
            if (iremove >= 0) Forms.RemoveAt(iremove);
        }
        /// <summary>
        /// Walks backwards because each Close raises FormClosed, which removes that form from Forms
        /// while the loop runs; counting down keeps the remaining indices valid.
        /// </summary>
        public static void RemoveAllForm()
        {
            if (Forms != null && Forms.Count > 0)
            {
                for (int i = Forms.Count - 1; i >= 0; i--)
                    Forms[i].Close();
            }
        }
        /// <summary>
        /// Keeps the registry in step with the windows that are actually open.
        /// </summary>
        private void FormSeisView_FormClosed(object sender, FormClosedEventArgs e)
        {
            RemoveInstForm(this.FormId);
        }
        #endregion ---------

        /// <summary>
        /// Created once by iniSeisFrame and reused for every section opened in this form.
        /// </summary>
        private SeisFrame seisFrame { get; set; }
        bool IsOpenSeis
        {
            get
            {
                return (seisFrame != null && seisFrame.Segy != null);
            }
        }

        /// <summary>
        /// Set in initial, before the form is added to Forms.
        /// </summary>
        internal int FormId { get; private set; }

        #region ---------- Constructor ----------------------

        public SeisDrawArgs SeisDrawArgs { get; private set; }

        public FormSeisView()
            : this(SeisDrawArgs.Default)
        {
        }

        /// <summary>
        /// InitializeComponent must run first because initial adds the frame to panel1.
        /// CheckForIllegalCrossThreadCalls is a static Control property, so setting it here affects
        /// every control in the process.
        /// </summary>
        public FormSeisView(SeisDrawArgs seisDrawArgs)
        {
            InitializeComponent();

            this.initial();

            this.SeisDrawArgs = seisDrawArgs;

            CheckForIllegalCrossThreadCalls = false;
        }

        void initial()
        {
            // Computed before AddInstForm, so this form is not yet counted in the maximum.
            FormId = MaxFormID + 1;
            this.toolStripMain.Enabled = true;
            this.iniSeisFrame();
            AddInstForm(this);
        }
        #endregion -------------

        #region ---------- SeisViewFrame ----------------
        void iniSeisFrame()
        {
            // Guard keeps a single frame per form even if called again from initialSeisView.
            if (seisFrame != null) return;
            seisFrame = new SeisFrame()
            {
                AutoScroll = true,
                BackColor = Color.DarkGray,
                ActiveTool = DrawToolType.Arrow,
                Dock = DockStyle.Fill
            };
            // Handlers are attached before the frame joins panel1, so events from the first
            // section are not missed.
            seisFrame.OnOpenSegyChanged += seisFrame_OnOpenSegyChanged;
            seisFrame.OnSeisFrameMouseMove += seisFrameMouseMove;
            seisFrame.OnSeisFrameMouseUp += seisFrameMouseUp;
            seisFrame.OnZoomChanged += seisFrameZoomChanged;
            panel1.Controls.Add(seisFrame);
            GC.Collect();
        }

        void seisFrameZoomChanged(object sender, ZoomChangedEventArgs e)
        {
            // The frame's current zoom args carry all three scales, which are copied back onto the
            // sliders.
            if (e != null) setSlider(e.CurrentZoomArgs);
        }

        private void setSlider(ZoomArgs args)
        {
            if (args == null) return;
            // Zoom events may arrive off the UI thread; the call is re-posted through Invoke and
            // repeats on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => setSlider(args)));
                return;
            }
            float xscale = args.XScale;
            float yscale = args.YScale;
            float ampScale = args.AmpScale;
            this.sliderTrace.Value = SeisScaleUtilities.ToTraceTrackBarValue(xscale);
            this.sliderTime.Value = SeisScaleUtilities.ToTimeTrackBarValue(yscale);
            this.sliderAmpl.Value = SeisScaleUtilities.ToAmplTrackBarValue(ampScale);
            // Labels come from the frame's float scales directly, not from the rounded slider
            // positions.
            this.labelTrcScale.Text = SeisScaleUtilities.ToTraceScaleLabel(xscale);
            this.labelTimeScale.Text = SeisScaleUtilities.ToTimeScaleLabel(yscale);
            this.labelAmplScale.Text = SeisScaleUtilities.ToAmplScaleLabel(ampScale);
        }

        private void MI_OpenSegy_Click(object sender, EventArgs e)
        {
            string segyfile = seisFrame.OpenSegy();
            // Runs even when the dialog was cancelled or returned an empty name. The form takes
            // the frame's args object, the one the sliders change, and resets the sliders from it,
            // while the window title is left unchanged.
            this.initialScale(SeisDrawArgs = seisFrame.SeisDrawArgs ?? SeisDrawArgs);
            if (!string.IsNullOrEmpty(segyfile))
                this.Text = "SeisView - " + segyfile;
        }

        /// <summary>
        /// Open Segy from File
        /// </summary>
        public void OpenSegy(string segyFile)
        {
            // An empty path returns before anything is touched, so the current section stays open.
            if (string.IsNullOrEmpty(segyFile)) return;

            // Saves the old scroll offset and closes the old section; the offset is reapplied
            // after the new data loads so the view keeps its place.
            var lastScrollPos = initialSeisView();
            seisFrame.OpenSegy(segyFile, SeisDrawArgs);
            seisFrame.ScrollPosition = lastScrollPos;
            this.Text = "SeisView - " + segyFile;
        }

        /// <summary>
        /// Open Segy From Segy Object
        /// </summary>
        public void OpenSegy(SectionSegy segy, string segyFile, float traceScale, float timeScale, float amplScale)
        {
            // A missing section or one with no points is only logged to the console; the current
            // display is left as it was.
            if (segy == null || segy.SecPts == null || segy.SecPts.Count == 0)
            {
                Console.WriteLine("Error:" + segyFile);
                return;
            }

            var lastScrollPos = initialSeisView();

            if (SeisDrawArgs == null) SeisDrawArgs = SeisDrawArgs.Default;
            // Zero or negative scales keep what initialSeisView took from the frame; an amplScale
            // of 0 leaves AmpScale unchanged.
            if (traceScale > 0) this.SeisDrawArgs.TrcScale = traceScale;
            if (timeScale > 0) this.SeisDrawArgs.TimeScale = timeScale;
            if (amplScale > 0) this.SeisDrawArgs.AmpScale = amplScale;

            seisFrame.OpenSegy(segy, segyFile, 
                SeisDrawArgs, null,
                null, null, null);
            seisFrame.ScrollPosition = lastScrollPos;
            this.Text = "SeisView - " + segyFile;
        }

        /// <summary>
        /// 初始化显示
        /// </summary>
        Point initialSeisView()
        {
            // Point.Empty is returned when no frame existed yet, so a new frame starts at the
            // top-left.
            var lastScrollPos = Point.Empty;
            if (seisFrame != null)
            {
                // Takes the frame's args so scales changed on the previous section carry over to
                // the next one.
                SeisDrawArgs = seisFrame.SeisDrawArgs ?? SeisMap.Layers.Seis.SeisDrawArgs.Default;
                lastScrollPos = seisFrame.ScrollPosition;
                if (seisFrame.IsOpenSegy) //清空上一个剖面
                    seisFrame.CloseSegy();
            }
            else
            {
                // Without a frame, the defaults are replaced by amplitude 5, trace 0.1 and time
                // 10.
                this.iniSeisFrame();
                SeisDrawArgs = SeisMap.Layers.Seis.SeisDrawArgs.Default;
                SeisDrawArgs.AmpScale = 5f;
                SeisDrawArgs.TrcScale = 0.1f;
                SeisDrawArgs.TimeScale = 10f;
            }

            // Sliders and labels are reset before the new data is opened.
            this.initialScale(SeisDrawArgs);
            return lastScrollPos;
        }

        /// <summary>
        /// Closes the section and then the whole window; FormClosing calls CloseSegy as well.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseSegy();
            this.Close();
        }

        private void MI_Exit_Click(object sender, EventArgs e)
        {
            // Closes every registered form, not just this one.
            RemoveAllForm();
        }

        private void CloseSegy()
        {
            // The title is reset only when a frame exists.
            if (seisFrame != null)
            {
                this.seisFrame.CloseSegy();
                this.Text = title;
            }
        }
        #endregion -----------

        #region ------------  Sliders ---------------


        /// <summary>
        /// Each slider's range is the axis minimum and maximum scale converted to slider units; the
        /// current scale is then clamped into that range.
        /// </summary>
        private void initialScale(SeisDrawArgs args)
        {
            //trace
            sliderTrace.Min = SeisScaleUtilities.ToTraceTrackBarValue(TrcAxis.MinScale);
            sliderTrace.Max = SeisScaleUtilities.ToTraceTrackBarValue(TrcAxis.MaxScale);
            sliderTrace.Increment = SeisScaleUtilities.TraceScaleBarIncrement;
            //time
            sliderTime.Min = SeisScaleUtilities.ToTimeTrackBarValue(TimeAxis.MinScale);
            sliderTime.Max = SeisScaleUtilities.ToTimeTrackBarValue(TimeAxis.MaxScale);
            sliderTime.Increment = SeisScaleUtilities.TimeScaleBarIncrement;
            //amplitude
            sliderAmpl.Min = SeisScaleUtilities.ToAmplTrackBarValue(SeisDrawArgs.MinAmpScale);
            sliderAmpl.Max = SeisScaleUtilities.ToAmplTrackBarValue(SeisDrawArgs.MaxAmpScale);
            sliderAmpl.Increment = SeisScaleUtilities.AmplScaleBarIncrement;

            int pos = SeisScaleUtilities.ToTraceTrackBarValue(args.TrcScale);
            // A scale below the range puts the thumb at Min, while the label still shows the
            // unclamped scale from args.
            if (pos < sliderTrace.Min) pos = sliderTrace.Min;
            if (pos > sliderTrace.Max) pos = sliderTrace.Max;
            sliderTrace.Value = pos;

            labelTrcScale.Text = SeisScaleUtilities.ToTraceScaleLabel(args.TrcScale);

            pos = SeisScaleUtilities.ToTimeTrackBarValue(args.TimeScale);
            if (pos < sliderTime.Min) pos = sliderTime.Min;
            if (pos > sliderTime.Max) pos = sliderTime.Max;
            sliderTime.Value = pos;
            labelTimeScale.Text = SeisScaleUtilities.ToTimeScaleLabel(args.TimeScale);

            pos = SeisScaleUtilities.ToAmplTrackBarValue(args.AmpScale);
            if (pos < sliderAmpl.Min) pos = sliderAmpl.Min;
            if (pos > sliderAmpl.Max) pos = sliderAmpl.Max;
            sliderAmpl.Value = pos;
            labelAmplScale.Text = SeisScaleUtilities.ToAmplScaleLabel(args.AmpScale);
        }
        #endregion ------------

        #region ----------------- Main Tool Buttons -----------------

        /// <summary>
        /// 地震剖面显示参数设置
        /// </summary>
        private void btnDispSetting_Click(object sender, EventArgs e)
        {
            // Display and axis dialogs need an open section; otherwise the click does nothing.
            if (!IsOpenSeis) return;
            seisFrame.ChangeSeisRenderArgs();
        }

        /// <summary>
        /// 坐标轴设置
        /// </summary>
        private void btnAxisSetting_Click(object sender, EventArgs e)
        {
            if (!IsOpenSeis) return;
            seisFrame.ChangeAxisRenderArgs();
        }
        #endregion ------------------

        #region -------------------- On Event ------------------

        /// <summary>
        /// 地震卷打开和关闭时，触发打开和关闭事件，设置查看器窗口界面
        /// </summary>
        private void seisFrame_OnOpenSegyChanged(object sender, EventArgs e)
        {
            // Called when a section opens or closes. With nothing loaded, only what needs a section
            // is disabled; the File menu stays enabled so that another file can be opened.
            if (seisFrame == null || seisFrame.Segy == null)
            {
                MI_CloseSegy.Enabled = false;
                btnDispSetting.Enabled = false;
                btnAxisSetting.Enabled = false;
                btnZoomIn.Enabled = false;
                btnZoomOut.Enabled = false;
                return;
            }
            //打开剖面后，其他界面
            MI_File.Enabled = true;
            MI_CloseSegy.Enabled = true;
            btnDispSetting.Enabled = true;
            btnAxisSetting.Enabled = true;
            btnZoomIn.Enabled = true;
            btnZoomOut.Enabled = true;
        }

        /// <summary>
        /// 获取当前坐标点(X,Y,T)和振幅
        /// </summary>
        private void seisFrameMouseMove(object sender, MouseEventArgs e)
        {
            // Nothing is reported while no section is loaded.
            if (seisFrame == null || seisFrame.Segy == null) return;
            Point3D xytimePt = seisFrame.XYTimePt;
            // With no point from the frame, the status bar keeps its previous text.
            if (xytimePt == null || xytimePt.IsEmpty)
            {
                Console.WriteLine("xytimePt is null");
                return;
            }

            this.SetMouseInfo(xytimePt.X, xytimePt.Y, xytimePt.Z, seisFrame.Amplitude);
        }

        /// <summary>
        /// Coordinates are truncated toward zero by the int cast, so time 123.9 shows as 123 ms.
        /// PadLeft right-aligns fields in fixed widths, and the "#######.##" format prints 3.14159
        /// as 3.14 and zero as an empty string.
        /// </summary>
        private void SetMouseInfo(double x, double y, double time, double amp)
        {
            string stat = "Trace No:" + seisFrame.TrcNo.ToString().PadLeft(8) + " ;  ";
            stat = stat + "X:" + ((int)x).ToString().PadLeft(10) + ";  ";
            stat = stat + "Y:" + ((int)y).ToString().PadLeft(10) + ";  ";
            stat = stat + "Time:" + ((int)time).ToString().PadLeft(8) + " ms;  ";
            stat = stat + "Amplitude:" + amp.ToString("#######.##").PadLeft(10) + " ;  ";
            statusLabel1.Text = stat;
        }

        private void seisFrameMouseUp(object sender, SeisViewMouseEventArgs e)
        {
        }

        #region ---------- Close Segy ----------------
        private void FormSeisView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the title-bar button, so the section is closed
            // before the form goes away.
            this.CloseSegy();
        }

        private void MI_OpenSegd_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "SEG-D文件,*.segd|*.segd|所有文件,*.*|*.*";
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                // SegdBiz turns the SEG-D file into a section object; a null result ends the open
                // with no message.
                var segys = SegdBiz.ReadSegyFromSegd(filename);
                if (segys == null) return;
                // Passes the default trace and time scales and amplitude 1.0; all are positive, so
                // each overrides the carried-over value.
                OpenSegy(segys, filename, TrcAxis.DefaultScale, TimeAxis.Default.Scale, 1.0f);
            }
        }
        #endregion ------------

        /// <summary>
        /// Is Open Seismic Data
        /// </summary>
        bool isOpenSegy { get { return seisFrame != null && seisFrame.Segy != null; } }

        /// <summary>
        /// Trace比例
        /// </summary>
        private void sliderTrace_ValueChanged(object sender, SliderValueChangedEventArgs e)
        {
            // The label follows every slider move, but a redraw happens only for a change whose
            // mode is not SetM and when a section is open.
            var scale = SeisScaleUtilities.ToTraceScale(sliderTrace.Value);
            labelTrcScale.Text = SeisScaleUtilities.ToTraceScaleLabel(scale);

            if (e.SliderValueModifyMode == SliderValueModifyMode.SetM) return; //设置值时
            if (!isOpenSegy) return;

            var drawArg = this.SeisDrawArgs;
            // Only the trace scale changes; time and amplitude come from SeisDrawArgs, and the
            // current scroll offset is kept.
            seisFrame.ChangeScales(scale, drawArg.TimeScale, drawArg.AmpScale, seisFrame.ScrollPosition);
        }

        /// <summary>
        /// Time值比例
        /// </summary>
        private void sliderTime_ValueChanged(object sender, SliderValueChangedEventArgs e)
        {
            float scale = SeisScaleUtilities.ToTimeScale(sliderTime.Value);
            labelTimeScale.Text = SeisScaleUtilities.ToTimeScaleLabel(scale);

            if (e.SliderValueModifyMode == SliderValueModifyMode.SetM) return; //设置值时
            if (!isOpenSegy) return;
            var drawArg = this.SeisDrawArgs;
            // Only the time scale changes; the other two come from SeisDrawArgs.
            seisFrame.ChangeScales(drawArg.TrcScale, scale, drawArg.AmpScale, seisFrame.ScrollPosition);
        }

        /// <summary>
        /// Amplitude比例
        /// </summary>
        private void sliderAmpl_ValueChanged(object sender, SliderValueChangedEventArgs e)
        {
            float scale = SeisScaleUtilities.ToAmplScale(sliderAmpl.Value);
            labelAmplScale.Text = SeisScaleUtilities.ToAmplScaleLabel(scale);

            if (e.SliderValueModifyMode == SliderValueModifyMode.SetM) return; //设置值时
            if (!isOpenSegy) return;
            var drawArg = this.SeisDrawArgs;
            // Only the amplitude scale changes; the other two come from SeisDrawArgs.
            seisFrame.ChangeScales(drawArg.TrcScale, drawArg.TimeScale, scale, seisFrame.ScrollPosition);
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            if (!IsOpenSeis) return;

            // Clearing all three first makes the tool buttons act as a single-choice group,
            // although each has CheckOnClick.
            UnselectSeisFramTools();
            btnZoomIn.Checked = true;
            seisFrame.ActiveTool = DrawToolType.ZoomIn;
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            if (!IsOpenSeis) return;
            UnselectSeisFramTools();
            btnZoomOut.Checked = true;
            seisFrame.ActiveTool = DrawToolType.ZoomOut;
        }

        private void btnArrow_Click(object sender, EventArgs e)
        {
            if (!IsOpenSeis) return;

            UnselectSeisFramTools();
            btnArrow.Checked = true;
            seisFrame.ActiveTool = DrawToolType.Arrow;
        }

        /// <summary>
        /// Unchecks all three tool buttons; each click handler then checks the one it selects.
        /// </summary>
        private void UnselectSeisFramTools()
        {
            btnArrow.Checked = false;
            btnZoomIn.Checked = false;
            btnZoomOut.Checked = false;
        }
        #endregion ------------------
    }
}
