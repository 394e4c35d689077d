/*
 * Collects a start time, a duration in quarter hours and a display format for the given day; after
 * OK the caller reads them through the three getters. The up-down handlers wrap values using
 * designer ranges one step past each end, and the format choice reaches the shared settings only
 * on OK.
 */
using System;
using System.Windows.Forms;

namespace MyMemo
{
  public partial class FrmTimeSet : Form
  {
    private string mDay = String.Empty;
    // The chosen time format, stored in the settings on OK
    private byte mTimeFormat;
    static private AppConfig appConfig;

    public FrmTimeSet(string day)
    {
      InitializeComponent();

      appConfig = CommonApp.appConfig;

      mDay = day;
    }

    private void FrmTimeSet_Load(object sender, EventArgs e)
    {
      DateTime dt;
      DateTime.TryParse(mDay, out dt);

      LblDate.Text = mDay + " (" + dt.ToString("ddd") + ")";

      dt = DateTime.Now;
      // Adding half an hour rounds to the nearest hour: 14:40 becomes 15:10, giving 15, while
      // 14:20 gives 14.
      dt = dt.AddHours(0.5);

      NudHour.Value = dt.Hour;
      NudMinute.Value = 0;

      NudTermTime.Value = 0;
      // Raises SelectedIndexChanged, which loads mTimeFormat with the saved format, so OK without
      // a new choice keeps it; a saved value outside 0 to 4 throws.
      CmbTimeFormat.SelectedIndex = appConfig.MyData.CalendarTimeFormat;
      // Called directly because ValueChanged fires only on a change, and the term may already be
      // 0.
      EnableTimeFormat(NudTermTime);
    }

    public string GetStartTime()
    {
      int hour = (int)NudHour.Value;
      int min = (int)NudMinute.Value;
      return hour.ToString("00") + ":" + min.ToString("00");
    }

    public byte GetTimeFormat()
    {
      // Reads the setting, not mTimeFormat, so after Cancel it returns the format saved before.
      return appConfig.MyData.CalendarTimeFormat;
    }

    public float GetTermTime()
    {
      return (float)NudTermTime.Value;
    }

    private void BtnOK_Click(object sender, EventArgs e)
    {
      appConfig.MyData.CalendarTimeFormat = mTimeFormat;
      DialogResult = DialogResult.OK;
      Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void NudHour_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown nud = (NumericUpDown)sender;
      // Setting Value re-raises ValueChanged with 0, which matches neither test, so it stops
      // there.
      if (nud.Value == 24)
      {
        nud.Value = 0;
        return;
      }
      if (nud.Value == -1)
      {
        nud.Value = 23;
        return;
      }
    }

    private void NudMinute_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown nud = (NumericUpDown)sender;
      if (nud.Value == 60)
      {
        nud.Value = 0;
        return;
      }
      if (nud.Value == -1)
      {
        nud.Value = 59;
        return;
      }
    }

    private void NudTermTime_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown nud = (NumericUpDown)sender;
      // 10.25 wraps to 0; the early return skips EnableTimeFormat, but the event re-raised for the
      // new value reaches it.
      if (nud.Value == 10.25M)
      {
        nud.Value = 0;
        return;
      }
      if (nud.Value == -0.25M)
      {
        nud.Value = 10;
        return;
      }

      EnableTimeFormat(nud);
    }

    private void EnableTimeFormat(NumericUpDown nud)
    {
      if (nud.Value == 0)
      {
        CmbTimeFormat.Enabled = false;
        return;
      }
      CmbTimeFormat.Enabled = true;
    }

    private void CmbTimeFormat_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      ComboBox cmb = (ComboBox)sender;
      int idx = cmb.SelectedIndex;

      byte val = 0;
      switch (idx)
      {
        case 0:
          val = 0;
          break;
        case 1:
          val = 1;
          break;
        case 2:
          val = 2;
          break;
        case 3:
          val = 3;
          break;
        case 4:
          val = 4;
          break;
      }

      mTimeFormat = val;
    }
  }
}
