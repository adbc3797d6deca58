/*
 * A WPF display window that records the XAML margin, size and font size of each Label and Image
 * directly under gridRoot at construction, and scales them in proportion whenever the window is
 * resized. A 10 ms dispatcher timer fills two game-info text fields from GameInfos while StartTime
 * is set, and blanks them while it is zero. A BackgroundWorker that only sleeps drives a short
 * blink: each completed run sets the win and draw images to dim or full opacity, then starts the
 * next run until TaskCount passes 5. The public methods read a MainWindow's data to set which
 * judge labels show, their connection colour and scored highlight, the time display, and which
 * fields become visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace TKD_OP
{
  public partial class MonitorWindow2 : Window
  {
    /// <summary>
    /// These lists run in parallel: entry k in each one belongs to the k-th Label among gridRoot's
    /// direct children, in child order. The stored font size is the unscaled XAML value, while the
    /// displayed size is 1.25 times that.
    /// </summary>
    public List<int> marginLefts = new List<int>();
    public List<int> marginTops = new List<int>();
    public List<int> widths = new List<int>();
    public List<int> heights = new List<int>();
    public List<int> fontSizes = new List<int>();
    public List<Label> labels = new List<Label>();

    /// <summary>
    /// These are the same parallel lists for the Image children, with their own index that is
    /// separate from the labels' index.
    /// </summary>
    public List<int> marginLeftsImage = new List<int>();
    public List<int> marginTopsImage = new List<int>();
    public List<int> widthsImage = new List<int>();
    public List<int> heightsImage = new List<int>();
    public List<Image> images = new List<Image>();
    /// <summary>
    /// The entries are indexed by the GIType values GT, GC, GV and GP, and Tick joins all four with
    /// two spaces between them.
    /// </summary>
    public string[] GameInfos = new string[4] { "", "", "", "" };

    public DispatcherTimer BackgroundTimer = new DispatcherTimer();
    /// <summary>
    /// This holds Unix milliseconds; zero means Tick blanks the info text instead of showing
    /// GameInfos.
    /// </summary>
    public long StartTime = 0;
    /// <summary>
    /// This holds the last 3-second slot (0 to 3) that Tick computed; this class only writes it.
    /// </summary>
    public int PreIndex = -1;

    private readonly BackgroundWorker Worker = new BackgroundWorker();
    /// <summary>
    /// This counts completed worker runs; CompleteBackgroundWork reads it to choose dim or full
    /// opacity and to decide whether to start again.
    /// </summary>
    public int TaskCount = 0;
    public MonitorWindow2()
    {
      // This must run first so that gridRoot and the named controls exist before the loop reads
      // them.
      this.InitializeComponent();

            // 컨트롤 요소 초기화 및 저장
      for (int i = 0; i < VisualTreeHelper.GetChildrenCount(gridRoot); i++)
      {
        // Only direct children of gridRoot are visited, so controls nested inside other panels are
        // neither recorded nor rescaled. The int casts truncate any fractional values.
        var child = VisualTreeHelper.GetChild(gridRoot, i);
        if (child as Label != null)
        {
          var label = child as Label;
          marginLefts.Add((int)label.Margin.Left);
          marginTops.Add((int)label.Margin.Top);
          widths.Add((int)label.Width);
          heights.Add((int)label.Height);
          fontSizes.Add((int)label.FontSize);
          // The 1.25 enlargement is applied here once, and the stored size stays unscaled so later
          // resizes apply the factor to the original value.
          label.FontSize *= 1.25;
          labels.Add(label);
        }

        if (child as Image != null)
        {
          var image = child as Image;
          marginLeftsImage.Add((int)image.Margin.Left);
          marginTopsImage.Add((int)image.Margin.Top);
          widthsImage.Add((int)image.Width);
          heightsImage.Add((int)image.Height);
          images.Add(image);
        }
      }

      // The design size of the window becomes the reference for every later scale ratio.
      normalWidth = (int)Width;
      normalHeight = (int)Height;
      Debug.WriteLine(normalWidth);

      // A DispatcherTimer raises Tick on the UI thread, so Tick can write to controls directly.
      BackgroundTimer.Tick += new EventHandler(Tick);
      BackgroundTimer.Interval = new TimeSpan(0, 0, 0, 0, 10);
      BackgroundTimer.Start();

      Worker.DoWork += DoBackgroundWork;
      Worker.RunWorkerCompleted += CompleteBackgroundWork;
    }

    /// <summary>
    /// This runs off the UI thread and touches no controls; its only job is to space the blink
    /// steps 300 ms apart.
    /// </summary>
    public void DoBackgroundWork(object sender, DoWorkEventArgs e)
    {
      Thread.Sleep(300);
    }

    /// <summary>
    /// Trace from TaskCount 0: dim, then 1 full, 2 dim, 3 full, 4 dim, 5 full. At 5 no new run
    /// starts and TaskCount ends at 6, so the images finish at full opacity. If a run completes
    /// with TaskCount already at 6, the images are dimmed and nothing restarts, so they stay dim.
    /// </summary>
    private void CompleteBackgroundWork(object sender, RunWorkerCompletedEventArgs e) {
            // 홍청팀 깜박임 제어 (TaskCount가 0, 2, 4, 6일 때 깜박임)
            if (TaskCount == 0 || TaskCount == 2 || TaskCount == 4 || TaskCount == 6) {
                // 홍청팀 깜박임을 위해 이미지를 비활성 상태로 표시
                redWinEnImage.Opacity = 0.2;
                redWinKrImage.Opacity = 0.2;
                blueWinEnImage.Opacity = 0.2;
                blueWinKrImage.Opacity = 0.2;
                drawEnImage.Opacity = 0.2;
                drawKrImage.Opacity = 0.2;
            } else {
                // 깜박임이 아닌 경우 모든 이미지를 표시
                redWinEnImage.Opacity = 1.0;
                redWinKrImage.Opacity = 1.0;
                blueWinEnImage.Opacity = 1.0;
                blueWinKrImage.Opacity = 1.0;
                drawEnImage.Opacity = 1.0;
                drawKrImage.Opacity = 1.0;
            }

      // The next 300 ms run starts from inside the completion handler, which chains the blink
      // steps one after another.
      if (TaskCount < (5)) {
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
      // When StartTime is zero, each text field is compared before it is assigned, so an already
      // blank field is not written again every 10 ms.
      if (StartTime == 0)
      {
        if (clabelGameInfo2.Text != "") clabelGameInfo2.Text = "";
        if (labelGameInfo2.Text != "") labelGameInfo2.Text = "";
      }
      else
      {
        long currentTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
        // After 12 seconds StartTime moves to now, which keeps the elapsed time below 12000 ms and
        // lets the 3-second slots repeat.
        if ((currentTime - StartTime) >= 12 * 1000)
        {
          StartTime = currentTime;
        }

        // The cast applies to the difference before the division. For example, 7500 ms elapsed
        // gives slot 2.
        int index = (int)(currentTime - StartTime) / 3000;
        if (index < 4)
        {
          if (PreIndex != index)
          {
            PreIndex = index;
          }
        }

        // The text is rebuilt on every tick from all four GameInfos entries, whatever the slot,
        // and both fields get the same string.
        clabelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
        labelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
      }
    }

    private void Window_MouseDown(object sender, MouseButtonEventArgs e)
    {
      // Only a left-button press in the top 30 pixels of the window starts a drag.
      if (e.ChangedButton == MouseButton.Left)
      {
        if (e.GetPosition(this).Y <= 30)
        {
          DragMove();
        }
      }
    }

    private void WindowSizeChanged(object sender, SizeChangedEventArgs e)
    {
      Debug.WriteLine(Height);
      Debug.WriteLine(Width);

      int index = 0;
      int indexImage = 0;

      // This returns when no labels were recorded, so a grid that has images but no labels is
      // never rescaled either.
      if (marginLefts.Count == 0) return;

      // At the reference size the saved XAML values are restored exactly instead of scaled, so
      // rounding errors from earlier resizes never build up. The actual size is used, since Width
      // and Height keep the restore size while maximized.
      if ((int)ActualWidth == normalWidth && (int)ActualHeight == normalHeight)
      {
        // Both loops assume gridRoot's children are the same, and in the same order, as at
        // construction. An extra Label or Image would push the index past its list and throw.
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(gridRoot); i++)
        {
          var child = VisualTreeHelper.GetChild(gridRoot, i);
          if (child as Label != null)
          {
            var label = child as Label;
            label.Margin = new Thickness(marginLefts[index], marginTops[index], 0, 0);
            label.Width = widths[index];
            label.Height = heights[index];
            label.FontSize = fontSizes[index] * 1.25;
            index++;
          }

          if (child as Image != null)
          {
            var image = child as Image;
            image.Margin = new Thickness(marginLeftsImage[indexImage], marginTopsImage[indexImage], 0, 0);
            image.Width = widthsImage[indexImage];
            image.Height = heightsImage[indexImage];
            indexImage++;
          }
        }
      }
      else
      {
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(gridRoot); i++)
        {
          var child = VisualTreeHelper.GetChild(gridRoot, i);
          if (child as Label != null)
          {
            var label = child as Label;

            // Each horizontal value scales by the width ratio and each vertical value by the
            // height ratio, so the aspect ratio is not kept. Example: normalWidth 800, ActualWidth
            // 1200, left margin 100 gives 1200*100/800 = 150.
            int newMarginLeft = (int)(ActualWidth * (double)(marginLefts[index]) / normalWidth);
            int newMarginTop = (int)(ActualHeight * (double)(marginTops[index]) / normalHeight);
            int newWidth = (int)(ActualWidth * (double)(widths[index]) / normalWidth);
            int newHeight = (int)(ActualHeight * (double)(heights[index]) / normalHeight);
            // Font size follows height only, so a wide but short window keeps small text. The same
            // 1.25 factor as at the normal size is applied.
            int newFontsize = (int)(ActualHeight * (double)(fontSizes[index]) / normalHeight);

            // The right and bottom margins are set to 0, so only the left and top offsets place
            // the control.
            label.Margin = new Thickness(newMarginLeft, newMarginTop, 0, 0);
            label.Width = newWidth;
            label.Height = newHeight;
            // Example: XAML font 20, normal height 600, actual height 450 gives 15, which is then
            // shown at 18.75.
            label.FontSize = newFontsize * 1.25;
            index++;
          }

          if (child as Image != null)
          {
            var image = child as Image;

            int newMarginLeft = (int)(ActualWidth * (double)(marginLeftsImage[indexImage]) / normalWidth);
            int newMarginTop = (int)(ActualHeight * (double)(marginTopsImage[indexImage]) / normalHeight);
            int newWidth = (int)(ActualWidth * (double)(widthsImage[indexImage]) / normalWidth);
            int newHeight = (int)(ActualHeight * (double)(heightsImage[indexImage]) / normalHeight);

            image.Margin = new Thickness(newMarginLeft, newMarginTop, 0, 0);
            image.Width = newWidth;
            image.Height = newHeight;
            indexImage++;
          }
        }
      }
    }

    private void TimeDoubleClicked(object sender, MouseButtonEventArgs e)
    {
      if (e.ClickCount == 2)
      {
        // Changing WindowState raises SizeChanged, so this double-click toggle also rescales every
        // control.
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
      // Direct Label and Image children are hidden unless their Tag is the string "999". A
      // non-string Tag counts as no exemption. Hidden keeps each control's layout space.
      for (int i = 0; i < VisualTreeHelper.GetChildrenCount(gridRoot); i++)
      {
        var child = VisualTreeHelper.GetChild(gridRoot, i);
        if (child as Label != null)
        {
          var label = child as Label;
          
          if(label.Tag != null && label.Tag is string)
          {
            string tag = (string)label.Tag;
            if (tag != "999") label.Visibility = Visibility.Hidden;
          } 
          else
          {
            label.Visibility = Visibility.Hidden;
          }
        }

        if (child as Image != null)
        {
          var image = child as Image;

          if (image.Tag != null && image.Tag is string)
          {
            string tag = (string)image.Tag;
            if (tag != "999") image.Visibility = Visibility.Hidden;
          }
          else
          {
            image.Visibility = Visibility.Hidden;
          }
        }
      }
    }

    public void SetDisplayJudge(MainWindow m)
    {
      var visible = Visibility.Visible;
      var hidden = Visibility.Hidden;

      // Game codes "1", "3" and "4" use the clabel set, and "2" and "5" use the label set; any
      // other code changes nothing. Judge 1 is always shown, and judge k only when the judge count
      // is at least k. The set that is not chosen is left as it was.
      if (m.Game == "1" || m.Game == "3" || m.Game == "4")
      {
        clabelJudge1.Visibility = visible;
        clabelJudge2.Visibility = (m.Data.GetJudgeCount() >= 2) ? visible : hidden;
        clabelJudge3.Visibility = (m.Data.GetJudgeCount() >= 3) ? visible : hidden;
        clabelJudge4.Visibility = (m.Data.GetJudgeCount() >= 4) ? visible : hidden;
        clabelJudge5.Visibility = (m.Data.GetJudgeCount() >= 5) ? visible : hidden;
        clabelJudge6.Visibility = (m.Data.GetJudgeCount() >= 6) ? visible : hidden;
        clabelJudge7.Visibility = (m.Data.GetJudgeCount() >= 7) ? visible : hidden;
      }

      if (m.Game == "2" || m.Game == "5")
      {
        labelJudge1.Visibility = visible;
        labelJudge2.Visibility = (m.Data.GetJudgeCount() >= 2) ? visible : hidden;
        labelJudge3.Visibility = (m.Data.GetJudgeCount() >= 3) ? visible : hidden;
        labelJudge4.Visibility = (m.Data.GetJudgeCount() >= 4) ? visible : hidden;
        labelJudge5.Visibility = (m.Data.GetJudgeCount() >= 5) ? visible : hidden;
        labelJudge6.Visibility = (m.Data.GetJudgeCount() >= 6) ? visible : hidden;
        labelJudge7.Visibility = (m.Data.GetJudgeCount() >= 7) ? visible : hidden;
      }
    }

    public void SetDisplayJudgeConnect(MainWindow m)
    {
      var whiteColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
      var greenColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF00FF00");

      // The && short-circuits, so ScoringConnections[k-1] is read only when at least k judges
      // exist. Judge k turns green only if its connection reports Connected; otherwise it is
      // white. Both label sets are updated whatever the game code.
      clabelJudge1.Foreground = ((m.Data.GetJudgeCount() >= 1) && (m.Data.ScoringConnections[0].Connected())) ? greenColor : whiteColor;
      clabelJudge2.Foreground = ((m.Data.GetJudgeCount() >= 2) && (m.Data.ScoringConnections[1].Connected())) ? greenColor : whiteColor;
      clabelJudge3.Foreground = ((m.Data.GetJudgeCount() >= 3) && (m.Data.ScoringConnections[2].Connected())) ? greenColor : whiteColor;
      clabelJudge4.Foreground = ((m.Data.GetJudgeCount() >= 4) && (m.Data.ScoringConnections[3].Connected())) ? greenColor : whiteColor;
      clabelJudge5.Foreground = ((m.Data.GetJudgeCount() >= 5) && (m.Data.ScoringConnections[4].Connected())) ? greenColor : whiteColor;
      clabelJudge6.Foreground = ((m.Data.GetJudgeCount() >= 6) && (m.Data.ScoringConnections[5].Connected())) ? greenColor : whiteColor;
      clabelJudge7.Foreground = ((m.Data.GetJudgeCount() >= 7) && (m.Data.ScoringConnections[6].Connected())) ? greenColor : whiteColor;

      labelJudge1.Foreground = ((m.Data.GetJudgeCount() >= 1) && (m.Data.ScoringConnections[0].Connected())) ? greenColor : whiteColor;
      labelJudge2.Foreground = ((m.Data.GetJudgeCount() >= 2) && (m.Data.ScoringConnections[1].Connected())) ? greenColor : whiteColor;
      labelJudge3.Foreground = ((m.Data.GetJudgeCount() >= 3) && (m.Data.ScoringConnections[2].Connected())) ? greenColor : whiteColor;
      labelJudge4.Foreground = ((m.Data.GetJudgeCount() >= 4) && (m.Data.ScoringConnections[3].Connected())) ? greenColor : whiteColor;
      labelJudge5.Foreground = ((m.Data.GetJudgeCount() >= 5) && (m.Data.ScoringConnections[4].Connected())) ? greenColor : whiteColor;
      labelJudge6.Foreground = ((m.Data.GetJudgeCount() >= 6) && (m.Data.ScoringConnections[5].Connected())) ? greenColor : whiteColor;
      labelJudge7.Foreground = ((m.Data.GetJudgeCount() >= 7) && (m.Data.ScoringConnections[6].Connected())) ? greenColor : whiteColor;

    }

    public void SetDisplayJudgeScored(MainWindow m)
    {
      Label dest = null;

      // The if chain maps i to its label, and i always stays within 1 to 7, so dest is never null
      // when its background is set.
      for (int i = 1; i <= 7; i++)
      {
        if (i == 1) dest = clabelJudge1;
        if (i == 2) dest = clabelJudge2;
        if (i == 3) dest = clabelJudge3;
        if (i == 4) dest = clabelJudge4;
        if (i == 5) dest = clabelJudge5;
        if (i == 6) dest = clabelJudge6;
        if (i == 7) dest = clabelJudge7;

        // Judge i gets the highlight brush when SelectedGameInfo holds a score for that judge
        // number (1-based) in the current InGameChung and InGameRound1. Judges beyond the count,
        // or a missing SelectedGameInfo, clear the background.
        if (i <= m.Data.GetJudgeCount() && m.Data.SelectedGameInfo != null)
        {
          JudgeScore j = m.Data.SelectedGameInfo.GetJudgeScore(m.InGameChung, m.InGameRound1, i);
          if (j != null)
          {
            dest.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFE8BE00");
          }
          else
          {
            dest.Background = null;
          }
        }
        else
        {
          dest.Background = null;
        }
      }

      // This repeats the same rule for the second label set, calling GetJudgeScore again for each
      // judge.
      for (int i = 1; i <= 7; i++)
      {
        if (i == 1) dest = labelJudge1;
        if (i == 2) dest = labelJudge2;
        if (i == 3) dest = labelJudge3;
        if (i == 4) dest = labelJudge4;
        if (i == 5) dest = labelJudge5;
        if (i == 6) dest = labelJudge6;
        if (i == 7) dest = labelJudge7;

        if (i <= m.Data.GetJudgeCount() && m.Data.SelectedGameInfo != null)
        {
          JudgeScore j = m.Data.SelectedGameInfo.GetJudgeScore(m.InGameChung, m.InGameRound1, i);
          if (j != null)
          {
            dest.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFE8BE00");
          }
          else
          {
            dest.Background = null;
          }
        }
        else
        {
          dest.Background = null;
        }
      }
    }

    public void SetDisplayTime(string time)
    {
      // A leading "-" is removed before display and switches both time labels to red; any other
      // string is shown as it is in yellow. Example: "-0:05" is shown as "0:05" in red.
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
      // This only makes controls visible and never hides any, so anything hidden earlier that is
      // not named here stays hidden.
      var visible = Visibility.Visible;

      clabelGameNumber.Visibility = visible;
      clabelGameInfo.Visibility = visible;
      clabelTime.Visibility = visible;
      clabelRound1.Visibility = visible;
      clabelRound2.Visibility = visible;

      // The NOC flag image and the NOC field are shown when IsDisplayNocFlag is true; otherwise
      // the team field is shown, and the name field is shown in both cases.
      if (m.Data.IsDisplayNocFlag())
      {
        cNocImage.Visibility = visible;
        cNoc.Visibility = visible;
      }
      else
      {
        cTeam.Visibility = visible;
      }

      cName.Visibility = visible;
    }
  }
}
