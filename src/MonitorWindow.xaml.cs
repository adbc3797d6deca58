/*
 * Lays out a window's labels and images so they scale with the window, and drives the game-info
 * text, a blinking group of result images and the judge and time indicators. The constructor walks
 * the direct Label and Image children of gridRoot once and stores each one's design margin, size
 * and font in parallel lists. WindowSizeChanged walks the same children in the same order, so
 * position n in every list always refers to the same control. A 10 ms DispatcherTimer runs Tick to
 * rebuild the info text from GameInfos. A BackgroundWorker re-arms itself from its completion
 * handler to step the blink, and the public Set methods restyle controls from a MainWindow's data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;


namespace TKD_OP
{
    /// <summary>
    /// MonitorWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MonitorWindow : Window
    {

        /// <summary>
        /// Design-time geometry of each Label, in the order the labels appear under gridRoot. Every
        /// label list has one entry per label, and the entries at the same position belong
        /// together.
        /// </summary>
        public List<int> marginLefts = new List<int>();
        public List<int> marginTops = new List<int>();
        public List<int> widths = new List<int>();
        public List<int> heights = new List<int>();
        /// <summary>
        /// Holds the font size before the 1.25 boost, so every rescale starts from the unboosted
        /// value.
        /// </summary>
        public List<int> fontSizes = new List<int>();
        public List<Label> labels = new List<Label>();

        /// <summary>
        /// Design-time geometry of each Image, kept in its own index sequence separate from the
        /// labels. Images have no font entry.
        /// </summary>
        public List<int> marginLeftsImage = new List<int>();
        public List<int> marginTopsImage = new List<int>();
        public List<int> widthsImage = new List<int>();
        public List<int> heightsImage = new List<int>();
        public List<Image> images = new List<Image>();


        /// <summary>
        /// Four text parts that Tick joins, in the GIType order used there, to fill both game-info
        /// text boxes.
        /// </summary>
        public string[] GameInfos = new string[] { "", "", "", "" };

        public DispatcherTimer BackgroundTimer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Unix time in milliseconds that starts the 12-second info cycle. Zero switches Tick into
        /// clearing mode.
        /// </summary>
        public Int64 StartTime = 0;
        public int PreIndex = -1;

        /// <summary>
        /// Counts blink steps. Each worker completion toggles the image opacity by its parity and
        /// stops re-arming once the count passes 5.
        /// </summary>
        public int TaskCount = 0;
        private readonly BackgroundWorker Worker = new BackgroundWorker();

        public MonitorWindow()
        {
            InitializeComponent();
            // Only direct children of gridRoot are recorded. A Label or Image nested in another
            // panel is neither stored nor rescaled.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(gridRoot); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(gridRoot, i);
                if (child as Label != null)
                {
                    Label tb = child as Label;
                    marginLefts.Add((int)tb.Margin.Left);
                    marginTops.Add((int)tb.Margin.Top);
                    widths.Add((int)tb.Width);
                    heights.Add((int)tb.Height);
                    fontSizes.Add((int)tb.FontSize);
                    // The boost is applied after the base size is stored. The stored value stays
                    // unboosted, and both resize branches reapply the same 1.25 factor.
                    tb.FontSize *= 1.25;
                    labels.Add(tb);
                }
  
                if(child as Image != null)
                {
                    Image tb = child as Image;
                    marginLeftsImage.Add((int)tb.Margin.Left);
                    marginTopsImage.Add((int)tb.Margin.Top);

                    widthsImage.Add((int)tb.Width);
                    heightsImage.Add((int)tb.Height);

                    images.Add(tb);

                }

            }

            // The design size is truncated to int. WindowSizeChanged uses it as the denominator of
            // every ratio and compares it with ActualWidth and ActualHeight to detect the unscaled
            // case.
            normalWidth = (int)this.Width;
            normalHeight = (int)this.Height;

            Debug.WriteLine(normalWidth);



            BackgroundTimer.Tick += new EventHandler(Tick);
            // Ticks about every 10 ms on the UI thread, so Tick must stay cheap.
            BackgroundTimer.Interval = new System.TimeSpan(0, 0, 0, 0, 10);
            BackgroundTimer.Start();
            // The worker only sleeps. Its purpose is to pace the completion handler, which runs
            // back on the UI thread and can touch the images.
            Worker.DoWork += new DoWorkEventHandler(DoBackgroundWork);
            Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CompleteBackgroundWork);
        }

        public void DoBackgroundWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. The 300 ms sleep sets how long each blink state lasts.
            Thread.Sleep(300);
        }

        private void CompleteBackgroundWork(object sender, RunWorkerCompletedEventArgs e)
        {
            // Even counts dim the six images and odd counts restore them. From a start at 0,
            // counts 0, 2 and 4 give 0.2 and counts 1, 3 and 5 give 1, so the sequence ends fully
            // opaque.
            if(TaskCount == 0|| TaskCount==2 || TaskCount == 4 || TaskCount == 6)
            {
                redWinEnImage.Opacity = .2;
                redWinKrImage.Opacity = .2;

                blueWinEnImage.Opacity = .2;
                blueWinKrImage.Opacity = .2;

                drawEnImage.Opacity = .2;
                drawKrImage.Opacity = .2;

            }
            else
            {
                redWinEnImage.Opacity = 1;
                redWinKrImage.Opacity = 1;

                blueWinEnImage.Opacity = 1;
                blueWinKrImage.Opacity = 1;

                drawEnImage.Opacity = 1;
                drawKrImage.Opacity = 1;
            }

            // Counts 0 to 4 increment and restart the worker. At 5 the count only moves to 6,
            // which ends the chain after six completions. Another round needs TaskCount set back
            // below 6 and RunWorkerAsync called again.
            if (TaskCount < 5)
            {
                TaskCount++;
                Worker.RunWorkerAsync();
            }
            else
            {
                TaskCount++;
            }
        }

        private void Tick(object sender, EventArgs e)
        {

            // With no start time, both boxes are emptied. The inequality checks avoid reassigning
            // Text on every 10 ms tick.
            if (StartTime == 0)
            {
                if (clabelGameInfo2.Text != "")
                {
                    clabelGameInfo2.Text = ""; 
                }

                if( labelGameInfo2.Text != "")
                {
                    labelGameInfo2.Text = "";
                }
            }
            else
            {
                Int64 current = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                
                // Restarts the cycle once 12 seconds have passed, so Delta stays between 0 and
                // 11999.
                if(current-StartTime>=12000)
                {
                    StartTime = current;
                }

                Int64 Delta = current - StartTime;
                // Splits the cycle into 3-second slots from 0 to 3. For example, a Delta of 7500
                // gives slot 2.
                int index = (int)Delta / 3000;

                if (index < 4 && PreIndex != index)
                {
                    PreIndex = index;
                }
                // Both boxes are rebuilt on every tick from the four parts, separated by two
                // spaces, so changes to GameInfos show within one interval.
                clabelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
                labelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
            }
        }

        void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                var point = e.GetPosition(this);
                // Only a left press within the top 30 pixels starts a drag. DragMove needs the
                // left button held down, which the outer check ensures.
                if(point.Y<=30)
                this.DragMove();
            }
        }
        private void WindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            Debug.WriteLine(this.Height);
            Debug.WriteLine(this.Width);

            // Separate counters for labels and images, each advancing only on its own control
            // type. This mirrors the order used in the constructor.
            int index = 0;
            int indexImage = 0;

            // return없을 때 width 자꾸 사이즈 바뀜
            if (marginLefts.Count == 0) return;

            // The int casts truncate ActualWidth and ActualHeight before the match. A fractional
            // size just above the design size still takes the exact-restore path.
            if ((int)this.ActualWidth == normalWidth && (int)this.ActualHeight == normalHeight)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(gridRoot); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(gridRoot, i);
                    if (child as Label != null)
                    {
                        Label tb = child as Label;
                        // At exactly the design size, the stored values are restored unscaled,
                        // with the same 1.25 font boost as at startup.
                        tb.Margin = new Thickness(marginLefts[index], marginTops[index], 0, 0);
                        tb.Width = widths[index];
                        tb.Height = heights[index];
                        tb.FontSize = fontSizes[index] * 1.25;
                        index++;
                    }


                    if (child as Image != null)
                    {
                        Image tb = child as Image;
                        // Right and bottom margins are set to 0 in both branches, so any design
                        // right or bottom margin is not kept.
                        tb.Margin = new Thickness(marginLeftsImage[indexImage], marginTopsImage[indexImage], 0, 0);
                        tb.Width = widthsImage[indexImage];
                        tb.Height = heightsImage[indexImage];
                        indexImage++;
                    }


                }
            }
            else
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(gridRoot); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(gridRoot, i);
                    if (child as Label != null)
                    {
                        Label tb = child as Label;
                        // Each value scales by the ratio of the current size to the design size.
                        // For example, with a design width of 1000, a window width of 1500 and a
                        // margin of 200, the new margin is 300. The font follows the height ratio
                        // only, with the same 1.25 boost. The actual size is used, since Width and
                        // Height keep the restore size while maximised.
                        int marginLeft = (int)(this.ActualWidth * marginLefts[index] / normalWidth);
                        int marginTop = (int)(this.ActualHeight * marginTops[index] / normalHeight);
                        int width = (int)(this.ActualWidth * widths[index] / normalWidth);
                        int height= (int)(this.ActualHeight * heights[index] / normalHeight);
                        // The result is truncated to int before the boost. For example, with a
                        // design height of 600, a window height of 900 and a base font of 20, the
                        // size is 30, and the font becomes 37.5.
                        int fontSize = (int)(this.ActualHeight * fontSizes[index] / normalHeight);
                        tb.Margin = new Thickness(marginLeft, marginTop, 0, 0);
                        tb.Width = width;
                        tb.Height = height;
                        tb.FontSize = fontSize * 1.25;
                        index++;

                    }

                    if (child as Image != null)
                    {
                        Image tb = child as Image;
                        // The multiplication happens in double because ActualWidth is double, so
                        // only the final result is truncated. Images scale position and size only.
                        int marginLeft = (int)(this.ActualWidth * marginLeftsImage[indexImage] / normalWidth);
                        int marginTop = (int)(this.ActualHeight * marginTopsImage[indexImage] / normalHeight);
                        int width = (int)(this.ActualWidth * widthsImage[indexImage] / normalWidth);
                        int height = (int)(this.ActualHeight * heightsImage[indexImage] / normalHeight);

                        tb.Margin = new Thickness(marginLeft, marginTop, 0, 0);
                        tb.Width = width;
                        tb.Height = height;
                        indexImage++;
                    }
                }
            }
         }

        private void TimeDoubleClicked(object sender, MouseButtonEventArgs e)
        {
            // Only a double click toggles the state. The new state changes the size, which raises
            // WindowSizeChanged and rescales every control.
            if (2 == e.ClickCount)
            {
                if (WindowState == WindowState.Maximized)
                {
                    WindowState = WindowState.Normal;
                }
                else
                {

                    WindowState = WindowState.Maximized;
                }
            }
        }


         public void HiddenAll()
        {

            // Hides every direct Label and Image child of gridRoot. Hidden keeps each control's
            // layout space, unlike Collapsed.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(gridRoot); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(gridRoot, i);
                if (child as Label != null)
                {
                    Label tb = child as Label;

                    tb.Visibility = Visibility.Hidden;

                }

                if (child as Image != null)
                {
                    Image tb = child as Image;
                    tb.Visibility = Visibility.Hidden;

                }

            }
         }


        public void SetDisplayJudge(MainWindow m)
        {
            // The value of Game picks one label set. Values other than these five leave both sets
            // unchanged, and neither branch hides the other set.
            if (m.Game == "1" || m.Game == "3" || m.Game =="4")
            {
                // Judge 1 is shown whenever its set is chosen. Judge n, for n from 2 to 7, is
                // shown only when GetJudgeCount is at least n.
                clabelJudge1.Visibility = Visibility.Visible;
                clabelJudge2.Visibility = m.Data.GetJudgeCount() >= 2 ? Visibility.Visible : Visibility.Hidden;
                clabelJudge3.Visibility = m.Data.GetJudgeCount() >= 3 ? Visibility.Visible : Visibility.Hidden;
                clabelJudge4.Visibility = m.Data.GetJudgeCount() >= 4 ? Visibility.Visible : Visibility.Hidden;
                clabelJudge5.Visibility = m.Data.GetJudgeCount() >= 5 ? Visibility.Visible : Visibility.Hidden;
                clabelJudge6.Visibility = m.Data.GetJudgeCount() >= 6 ? Visibility.Visible : Visibility.Hidden;
                clabelJudge7.Visibility = m.Data.GetJudgeCount() >= 7 ? Visibility.Visible : Visibility.Hidden;
            }

            if (m.Game == "2" || m.Game =="5")
            {
                labelJudge1.Visibility = Visibility.Visible;
                labelJudge2.Visibility = m.Data.GetJudgeCount() >= 2 ? Visibility.Visible : Visibility.Hidden;
                labelJudge3.Visibility = m.Data.GetJudgeCount() >= 3 ? Visibility.Visible : Visibility.Hidden;
                labelJudge4.Visibility = m.Data.GetJudgeCount() >= 4 ? Visibility.Visible : Visibility.Hidden;
                labelJudge5.Visibility = m.Data.GetJudgeCount() >= 5 ? Visibility.Visible : Visibility.Hidden;
                labelJudge6.Visibility = m.Data.GetJudgeCount() >= 6 ? Visibility.Visible : Visibility.Hidden;
                labelJudge7.Visibility = m.Data.GetJudgeCount() >= 7 ? Visibility.Visible : Visibility.Hidden;
            }

        }

        public void SetDisplayJudgeConnect(MainWindow m)
        {
            SolidColorBrush brush = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
            SolidColorBrush brushConnect = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF00FF00");
            
            // The count check runs first and short-circuits, so ScoringConnections is indexed only
            // for judges within the count. For example, with 3 judges where connections 0 and 2
            // report connected, judges 1 and 3 get brushConnect and the rest get brush.
            clabelJudge1.Foreground = (m.Data.GetJudgeCount() >= 1) && m.Data.ScoringConnections[0].Connected() ? brushConnect : brush;
            clabelJudge2.Foreground = (m.Data.GetJudgeCount() >= 2) && m.Data.ScoringConnections[1].Connected() ? brushConnect : brush;
            clabelJudge3.Foreground = (m.Data.GetJudgeCount() >= 3) && m.Data.ScoringConnections[2].Connected() ? brushConnect : brush;
            clabelJudge4.Foreground = (m.Data.GetJudgeCount() >= 4) && m.Data.ScoringConnections[3].Connected() ? brushConnect : brush;
            clabelJudge5.Foreground = (m.Data.GetJudgeCount() >= 5) && m.Data.ScoringConnections[4].Connected() ? brushConnect : brush;
            clabelJudge6.Foreground = (m.Data.GetJudgeCount() >= 6) && m.Data.ScoringConnections[5].Connected() ? brushConnect : brush;
            clabelJudge7.Foreground = (m.Data.GetJudgeCount() >= 7) && m.Data.ScoringConnections[6].Connected() ? brushConnect : brush;

            // Both label sets are updated regardless of Game, unlike SetDisplayJudge.
            labelJudge1.Foreground = (m.Data.GetJudgeCount() >= 1) && m.Data.ScoringConnections[0].Connected() ? brushConnect : brush;
            labelJudge2.Foreground = (m.Data.GetJudgeCount() >= 2) && m.Data.ScoringConnections[1].Connected() ? brushConnect : brush;
            labelJudge3.Foreground = (m.Data.GetJudgeCount() >= 3) && m.Data.ScoringConnections[2].Connected() ? brushConnect : brush;
            labelJudge4.Foreground = (m.Data.GetJudgeCount() >= 4) && m.Data.ScoringConnections[3].Connected() ? brushConnect : brush;
            labelJudge5.Foreground = (m.Data.GetJudgeCount() >= 5) && m.Data.ScoringConnections[4].Connected() ? brushConnect : brush;
            labelJudge6.Foreground = (m.Data.GetJudgeCount() >= 6) && m.Data.ScoringConnections[5].Connected() ? brushConnect : brush;
            labelJudge7.Foreground = (m.Data.GetJudgeCount() >= 7) && m.Data.ScoringConnections[6].Connected() ? brushConnect : brush;
            
        }

        public void SetDisplayJudgeScored(MainWindow m)
        {
            Label label = null;
            // The if chain maps i from 1 to 7 onto the seven labels, so label is assigned on every
            // pass before use.
            for (int i=1;i<=7;i++)
            {
                if (i == 1) label = clabelJudge1;
                if (i == 2) label = clabelJudge2;
                if (i == 3) label = clabelJudge3;
                if (i == 4) label = clabelJudge4;
                if (i == 5) label = clabelJudge5;
                if (i == 6) label = clabelJudge6;
                if (i == 7) label = clabelJudge7;

                // A judge beyond the count, or a null SelectedGameInfo, clears the highlight.
                // Otherwise the label is highlighted only when GetJudgeScore, given the 1-based
                // judge number i, returns non-null.
                if( i <= m.Data.GetJudgeCount() && m.Data.SelectedGameInfo!=null)
                {
                    var judgeScore=m.Data.SelectedGameInfo.GetJudgeScore(m.InGameChung, m.InGameRound1, i);
                    if (judgeScore != null)
                    {
                        label.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFE8BE00");

                    }
                    else
                    {
                        label.Background = null;
                    }

                }
                else
                {
                    label.Background = null;
                }
            }

            // Repeats the same rule for the second label set, reusing the label variable.
            for (int i = 1; i <= 7; i++)
            {
                if (i == 1) label = labelJudge1;
                if (i == 2) label = labelJudge2;
                if (i == 3) label = labelJudge3;
                if (i == 4) label = labelJudge4;
                if (i == 5) label = labelJudge5;
                if (i == 6) label = labelJudge6;
                if (i == 7) label = labelJudge7;

                if (i <= m.Data.GetJudgeCount() && m.Data.SelectedGameInfo != null)
                {
                    var judgeScore = m.Data.SelectedGameInfo.GetJudgeScore(m.InGameChung, m.InGameRound1, i);
                    if (judgeScore != null)
                    {
                        label.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFE8BE00");

                    }
                    else
                    {
                        label.Background = null;
                    }

                }
                else
                {
                    label.Background = null;
                }
            }
        }

        public void SetDisplayTime(string time)
        {
            // A leading minus marks the value as negative. The sign is stripped from the shown
            // text and signalled by a different foreground instead, so "-0:05" shows as "0:05". An
            // empty string takes the else path.
            if (time.StartsWith("-"))
            {
                clabelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFF0000");
                labelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFF0000");

                clabelTime.Content = time.Substring(1);

                labelTime.Content = time.Substring(1);
            }
            else
            {
                clabelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");
                labelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");

                clabelTime.Content = time;

                labelTime.Content = time;
            }

        }

        public void setDisplayCutoffBack(MainWindow m)
        {
            // Only sets controls to visible and never hides any. Those not named here keep their
            // current visibility.
            clabelGameNumber.Visibility= Visibility.Visible;
            clabelGameInfo.Visibility= Visibility.Visible;
            clabelTime.Visibility= Visibility.Visible;
            clabelRound1.Visibility= Visibility.Visible;
            clabelRound2.Visibility= Visibility.Visible;

            // The flag chooses between showing cNocImage with cNoc, or cTeam. The control not
            // chosen is left as it was.
            if (m.Data.IsDisplayNocFlag())
            {
                cNocImage.Visibility= Visibility.Visible;
                cNoc.Visibility= Visibility.Visible;
            }
            else
            {
                cTeam.Visibility= Visibility.Visible;
            }

            cName.Visibility = Visibility.Visible;
        }

    }
}
