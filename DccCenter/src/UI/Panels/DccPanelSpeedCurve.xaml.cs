/*
 * Edits a decoder's speed table as a row of percentage sliders hosted in dccSpeedCurveAdvanced.
 * The constructor adds the preset curve buttons and hands the slider list to that control.
 * InitDccPanelWithDccActions loads speed-table CV values (0–255) into the sliders as percentages,
 * or applies the first preset button when none of those CVs is present.
 * CalculateAndGetListDccActions turns the percentages back into 0–255 values, addressed upward
 * from the decoder type's first speed-table CV. The pad buttons shift or nudge every slider,
 * hiding the control while they write.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LibDccDomain;
using DccCenter.UI.Controls;

namespace DccCenter.UI.Panels {
/// <summary>
/// Interaction logic for DccPanelSpeedCurve.xaml
/// </summary>
public partial class DccPanelSpeedCurve : UserControl, IPanelDcc {
	// auto curve handler method
	private delegate Int32 DccAutoCurveHandler(Int32 iStep);
	/// <summary>
	/// Filled with 28 sliders named by their index, then owned and displayed by
	/// dccSpeedCurveAdvanced.
	/// </summary>
	private List<DccSpeedSlider> _sliders;
	private IMainWindow _uiMainWindow;

	public DccPanelSpeedCurve(IMainWindow mainWindow) {
		InitializeComponent();
		_uiMainWindow = mainWindow;
		// Adding order sets the button order in the wrap panel; InitDccPanelWithDccActions uses
		// Children[0] as its default curve.
		AddNewAutoCurve("x", DccAutoCurveLinear);
		AddNewAutoCurve("x²", DccAutoCurveX2);
		AddNewAutoCurve("x³", DccAutoCurveX3);
		AddNewAutoCurve("sinus", DccAutoCurveSinus);
		AddNewAutoCurve("exp", DccAutoCurveExp);
		AddNewAutoCurve("cosh", DccAutoCurveCosh);
		AddNewAutoCurve("log", DccAutoCurveLog);
		AddNewAutoCurve("atan", DccAutoCurveATan);
		// create the 28 sliders
		_sliders = new List<DccSpeedSlider>();
		for (int i = 0; i < 28; i++) {
			_sliders.Add(new DccSpeedSlider(i.ToString()));
		}
		dccSpeedCurveAdvanced.SetSliders(_sliders);
	}

	private void ShowWarningLabel(Boolean show) {
		lblWarningCV29.Visibility = (show ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
	}

	#region IPanelDcc members
	public void OpenPanel() {
		RegEditDccCenter regEditDccCenter = new RegEditDccCenter();
		// Read on every open, so a changed setting applies without recreating the panel.
		dccSpeedCurveAdvanced.AllowDecreasingCurve = regEditDccCenter.GetKeyValue<Boolean>(RegKey.AllowDecreasingSpeedCurves);
	}

	public void ClosePanel() {
		// nothing to do
	}

	public Boolean MustHaveDecoderLoaded {
		get { return true; }
	}

	public List<DccAction> CalculateAndGetListDccActions() {
		Int32 firstCv = _uiMainWindow.CurrentDecoderType.FirstCvForSpeedTable;
		List<DccAction> listDccActions = new List<DccAction>();
		for (Int32 i = 0; i < dccSpeedCurveAdvanced.NumberOfSliders; i++) {
			// Percent to CV byte: a slider at 50 gives 127.5, which Math.Round turns into 128.
			int sliderValue = (Int32)Math.Round((dccSpeedCurveAdvanced.GetSliderValue(i) * 255.0) / 100.0);
			DccAction newAction = new DccAction(firstCv + i, sliderValue);
			listDccActions.Add(newAction);
		}
		return listDccActions;
	}

	public List<DccAction> GetListDccActionsImpacted() {
		Int32 firstCv = _uiMainWindow.CurrentDecoderType.FirstCvForSpeedTable;
		List<DccAction> listActions = new List<DccAction>();
		for (int i = 0; i < dccSpeedCurveAdvanced.NumberOfSliders; i++) {
			// Same addresses as CalculateAndGetListDccActions, each with value 0.
			DccAction action = new DccAction(firstCv + i, 0);
			listActions.Add(action);
		}
		return listActions;
	}

	public void InitDccPanelWithDccActions(List<DccAction> listDccActions) {
		List<Int32> listSpeedCurve = new List<Int32>();
		// cur curve is only zero. must init with auto curve
		Boolean mustInitWithAutoCurveLinear = true;
		// check for cv29 : no warning if speed curve is allowed
		DccAction cv29Action = listDccActions.Find(DccAction.ByCvAddress(DccTools.CV_NUMBER_29));
		Int32 firstCv = _uiMainWindow.CurrentDecoderType.FirstCvForSpeedTable;
		if (cv29Action != null) {
			// The CV29 byte is expanded into flags; the warning is shown only when element 4 is
			// false, and hidden when CV29 is absent.
			var cv29Value = new DccTranslator(_uiMainWindow.CurrentDecoderType).InvertTranslationCvOptionByte(cv29Action.CvValue);
			if (!cv29Value[4]) {
				ShowWarningLabel(true);
			} else {
				ShowWarningLabel(false);
			}
		} else {
			ShowWarningLabel(false);
		}

		for (Int32 i = 0; i < dccSpeedCurveAdvanced.NumberOfSliders; i++) {
			Int32 val;
			// A speed-table CV missing from the list counts as 0, but a single one present is
			// enough to skip the preset.
			DccAction speedCurveAction = listDccActions.Find(DccAction.ByCvAddress(firstCv + i));
			if (speedCurveAction == null) {
				val = 0;
			} else {
				val = speedCurveAction.CvValue;
				mustInitWithAutoCurveLinear = false;
			}
			listSpeedCurve.Add(val);
		}
		if (mustInitWithAutoCurveLinear) {
			// init app. curve with auto curve = linear
			BtnAutoCurve_Click(wrapPanelAutoCurveSelection.Children[0], null);
		} else {
			// set all sliders
			for (int i = 0; i < listSpeedCurve.Count; i++) {
				// CV byte to percent, the inverse of the write path: 128 gives 50.2, stored as 50.
				dccSpeedCurveAdvanced.SetSliderValue(i, (Int32)Math.Round((listSpeedCurve[i] * 100.0) / 255.0));
			}
		}
	}
	#endregion



	#region auto curve creation
	/// <summary>
	/// The handler is kept in the button's Tag, where BtnAutoCurve_Click reads it back.
	/// </summary>
	private void AddNewAutoCurve(string title, DccAutoCurveHandler autoCurveDel) {
		Button btn = CreateNewAutoCurveButton(title);
		btn.Tag = autoCurveDel;
		btn.Click += new RoutedEventHandler(BtnAutoCurve_Click);
		wrapPanelAutoCurveSelection.Children.Add(btn);
	}

	private Button CreateNewAutoCurveButton(string title) {
		Label lblContent = new Label();
		lblContent.Foreground = System.Windows.Media.Brushes.White;
		lblContent.FontSize = 15;
		lblContent.FontWeight = FontWeights.Bold;
		lblContent.Content = title;
		lblContent.HorizontalAlignment = HorizontalAlignment.Center;
		Button button = new Button() {
			Style = this.FindResource("buttonPushAnimated") as System.Windows.Style,
			Background = System.Windows.Media.Brushes.Black,
			Padding = new Thickness(10, 5, 10, 5),
			Margin = new Thickness(5),
			Content = lblContent,
			Width = 70
		};
		return button;
	}
	/// <summary>
	/// Each preset maps a slider index to a percentage, truncated by the cast: index 10 gives
	/// atan(1)·80 = 62.8, so 62.
	/// </summary>
	private Int32 DccAutoCurveATan(Int32 i) {
		return (Int32)(Math.Atan(i / 10.0) * 80);
	}
	/// <summary>
	/// Index 0 gives 1; index 27 gives cosh(5.19) ≈ 89.9, so 89.
	/// </summary>
	private Int32 DccAutoCurveCosh(Int32 i) {
		return (Int32)Math.Cosh(i / 5.2);
	}
	/// <summary>
	/// Index 0 gives 1; index 27 gives e^4.58 ≈ 97.1, so 97.
	/// </summary>
	private Int32 DccAutoCurveExp(Int32 i) {
		return (Int32)Math.Exp(i / 5.9);
	}
	/// <summary>
	/// With 28 sliders, index 27 gives 2700/28 = 96.4, so 96.
	/// </summary>
	private Int32 DccAutoCurveLinear(Int32 i) {
		return (Int32)(i * 100.0 / dccSpeedCurveAdvanced.NumberOfSliders);
	}
	/// <summary>
	/// Index 1 gives 30; index 27 gives ln 27·20 + 30 ≈ 95.9, so 95.
	/// </summary>
	private Int32 DccAutoCurveLog(Int32 i) {
		return (Int32)((Math.Log(i) * 20.0) + 30.0);
	}
	/// <summary>
	/// Scaling by 50 and adding 50 keeps the result between 0 and 100.
	/// </summary>
	private Int32 DccAutoCurveSinus(Int32 i) {
		return (Int32)((Math.Sin((i / 10.0) - 359.5) * 50.0) + 50.0);
	}
	/// <summary>
	/// Index 27 gives 729·0.1333 ≈ 97.2, so 97.
	/// </summary>
	private Int32 DccAutoCurveX2(Int32 i) {
		return (Int32)(0.13333333333333333 * Math.Pow(i, 2));
	}
	/// <summary>
	/// Index 27 gives 19683·0.005 ≈ 98.4, so 98.
	/// </summary>
	private Int32 DccAutoCurveX3(Int32 i) {
		return (Int32)(0.005 * Math.Pow(i, 3));
	}

	/// <summary>
	/// Also called directly from InitDccPanelWithDccActions with the first button as sender and
	/// null event arguments.
	/// </summary>
	private void BtnAutoCurve_Click(object sender, RoutedEventArgs e) {
		Button btn = sender as Button;
		DccAutoCurveHandler del = btn.Tag as DccAutoCurveHandler;
		// hide control to avoid recalculation
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Hidden;
		for (int i = 0; i < dccSpeedCurveAdvanced.NumberOfSliders; i++) {
			dccSpeedCurveAdvanced.SetSliderValue(i, del(i));
		}
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Visible;
	}

	#endregion




	#region pad directecodes
	private void btnAdjustLeft_Click(object sender, RoutedEventArgs e) {
		// hide control to avoid recalculation
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Hidden;
		// Runs upward so each slider reads its right neighbour before that neighbour is
		// overwritten; the last slider keeps its value.
		for (Int32 i = 0; i < dccSpeedCurveAdvanced.NumberOfSliders - 1; i++) {
			dccSpeedCurveAdvanced.SetSliderValue(i, dccSpeedCurveAdvanced.GetSliderValue(i + 1));
		}
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Visible;
	}

	private void btnAdjustMinus_Click(object sender, RoutedEventArgs e) {
		// hide control to avoid recalculation
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Hidden;
		for (Int32 i = 0; i < dccSpeedCurveAdvanced.NumberOfSliders; i++) {
			// Each slider is lowered by one percent; any limit at 0 is up to the control.
			dccSpeedCurveAdvanced.SetSliderValue(i, dccSpeedCurveAdvanced.GetSliderValue(i) - 1);
		}
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Visible;
	}

	private void btnAdjustRight_Click(object sender, RoutedEventArgs e) {
		// hide control to avoid recalculation
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Hidden;
		// Runs downward so each slider reads its left neighbour before it changes; slider 0 keeps
		// its value.
		for (Int32 i = dccSpeedCurveAdvanced.NumberOfSliders - 1; i > 0; i--) {
			dccSpeedCurveAdvanced.SetSliderValue(i, dccSpeedCurveAdvanced.GetSliderValue(i - 1));
		}
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Visible;
	}

	private void btnAdjustUp_Click(object sender, RoutedEventArgs e) {
		// hide control to avoid recalculation
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Hidden;
		for (Int32 i = dccSpeedCurveAdvanced.NumberOfSliders - 1; i >= 0; i--) {
			// Each slider is raised by one percent; the order does not matter because no slider
			// reads another.
			dccSpeedCurveAdvanced.SetSliderValue(i, dccSpeedCurveAdvanced.GetSliderValue(i) + 1);
		}
		dccSpeedCurveAdvanced.Visibility = System.Windows.Visibility.Visible;
	}
	#endregion
}}
