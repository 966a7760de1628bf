using OmniCommon;
using OmniEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace OmniConfig.FormsMediumUI
{
	internal partial class MediumRotationManagerForm : CustomForm
	{
		#region Fields

		private const int ABOUT_WINDOW_WIDTH = 303; // Horizontal offset of the window from the main form's left edge.

		/// <summary>
		/// Interval of <c>FadeTimer</c>.
		/// </summary>
		const int fadeTimerInterval = 20;

		/// <summary>
		/// The amount by which the Form's opacity is incremented/reduced per step.
		/// </summary>
		const double fadeStep = 0.05;

		private OmniAPI omniAPI;

		/// <summary>
		/// Bool used to keep track if the form is opening or closing when dealing with the <c>FadeTimer</c>.
		/// </summary>
		private bool opening = true;

		private Action closeTheFormHandler; // Event delegate.

		/// <summary>
		/// Object used to <lock> the <c>FadeTimer</c> when initializing or stopping it.
		/// </summary>
		private object FadeTimerLock = new object();

		/// <summary>
		/// Delegate to <c>MouseDownEvent</c> in <c>OmniConnectForm</c>.
		/// </summary>
		private Action<object, MouseEventArgs, CustomForms> MouseDownEventInMain;

		private List<Control> Draggables;
		private PreLoadedImages images;
		private CommandLineEnables clens;
		private Action<object, MouseEventArgs> Movement_MouseUp;
		private Action<object, MouseEventArgs> Movement_MouseMove;
		private CustomFonts customFonts;
		private System.Timers.Timer FadeTimer; // Aims to achieve a fade effect when a PopUpWindow is opened or closed.

		#endregion

		#region Public Events

		internal event Action CloseTheForm // Raised once the form has fully faded out.
		{
			add
			{
				Action initHandler; // Thread safe subscriber.
				Action handler = this.closeTheFormHandler;
				do
				{
					initHandler = handler;
					Action newHandler = (Action)Delegate.Combine(initHandler, value); // Use .Combine to add the delegates together.
					// CompareExchange succeeds only if no other thread replaced the delegate since
					// it was read; otherwise the loop retries with the newer value, so no
					// concurrent subscription is lost.
					handler = System.Threading.Interlocked.CompareExchange<Action>(ref this.closeTheFormHandler, newHandler, initHandler);
				} while (handler != initHandler);
			}
			remove
			{
				Action initHandler; // Thread safe unsubscriber.
				Action handler = this.closeTheFormHandler;
				do
				{
					initHandler = handler;
					Action newHandler = (Action)Delegate.Remove(initHandler, value); // Use .Remove to take the delegate out.
					// Same retry rule as the add accessor: Delegate.Remove returns null once the
					// last handler is removed, which leaves closeTheFormHandler null and makes the raise site skip
					// the call.
					handler = System.Threading.Interlocked.CompareExchange<Action>(ref this.closeTheFormHandler, newHandler, initHandler);
				} while (handler != initHandler);
			}
		}

		#endregion

		#region Public Functions

		internal MediumRotationManagerForm(CustomFonts fonts, OmniAPI api, PreLoadedImages ims, CommandLineEnables clen, Action<object, MouseEventArgs, CustomForms> mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
		{
			this.customFonts = fonts;
			this.omniAPI = api;
			this.images = ims;
			this.clens = clen;
			this.Movement_MouseUp = mouseUp;
			this.Movement_MouseMove = mouseMove;
			InitializeComponent();
			InitializeOtherComponents(mouseDown);
			SetFonts();
		}

		/// <summary>
		/// Starts <c>FadeTimer</c>.
		/// </summary>
		private void StartFadeTimer()
		{
			// Steps the Form closer to being fully opened/closed every interval.
			FadeTimer = new System.Timers.Timer(fadeTimerInterval);
			FadeTimer.Elapsed += FadeTimer_Elapsed;
			FadeTimer.Start();
		}

		/// <summary>
		/// Handles an <c>Elapsed</c> event on <c>FadeTimer</c>.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private void FadeTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			try
			{
				// System.Timers.Timer raises Elapsed on a thread-pool thread, so every Opacity
				// change is marshalled back to the UI thread before touching the form.
				if (this.InvokeRequired)
				{
					// https://stackoverflow.com/a/43286405/8228163
					this.Invoke(new Action<object, ElapsedEventArgs>(FadeTimer_Elapsed), new object[] { sender, e });
				}
				else
				{
					// It is necessary to lock the whole "FadeTimer == null" block and not just the portions attempting to .Stop() the timer because multiple events may be queued if "Stop()" is not actually called on-time.
					// The moment "Stop()" is called, that doesn't necessarily mean that "Enabled" is going to become false straight away, thus, with lightning fast hardware, multiple events maybe queued and overlap.
					// Hence why "FadeTimerLock" cannot be locked individually at each portion of the block where FadeTimer.Stop() is called to prevent overlapping events once again.
					// The entire "FadeTimer == null" block ensures that the exact amount of events occur as intended.
					bool lockWasTaken = false;
					var temp = FadeTimerLock;
					try
					{
						// Monitor.Enter with the ref flag means the finally block exits the lock
						// only if it was actually taken, even if Enter is interrupted.
						System.Threading.Monitor.Enter(temp, ref lockWasTaken);
						// The same timer serves both directions; the flag is read on every tick,
						// so a close requested mid fade-in reverses the fade without starting a
						// new timer.
						if (opening)
						{
							// Increase opacity.
							if (Opacity >= (1 - fadeStep)) // Opacity does not hit 1 even with Opacity = 1.
							{
								// Snaps to 1 so the fade-in ends in a fully opaque window; with a
								// step of 0.05 every 20 ms, a fade from 0 takes about 20 ticks,
								// roughly 400 ms.
								Opacity = 1;

								{
									if (FadeTimer != null) FadeTimer.Stop();
									FadeTimer = null;
								}
							}
							else Opacity += fadeStep;
						}
						else
						{
							// Decrease opacity.
							if (Opacity <= fadeStep)
							{
								if (FadeTimer != null) FadeTimer.Stop();
								FadeTimer = null;
								// Raised only after the timer is stopped and nulled, so a
								// subscriber that disposes the form sees no further fade steps
								// from this timer.
								if (closeTheFormHandler != null) closeTheFormHandler(); // Calls "CloseTheForm()" on the UI thread to un-subscribe the reference from FormManager
							}
							else Opacity -= fadeStep;
						}
					}
					finally
					{
						if (lockWasTaken) System.Threading.Monitor.Exit(temp);
					}
				}
			}
			catch { }
		}

		#endregion

		#region Private Event Handlers

		#region Form

		/// <summary>
		/// Disables the form and its controls, then fades it out.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void windowClosePictureBox_Click(object sender, EventArgs e)
		{
			// Set before the Invoke check so the direction flips even when called from another
			// thread, and the running timer's next tick starts fading out.
			opening = false;
			if (this.InvokeRequired)
			{
				//https://stackoverflow.com/a/43286405/8228163
				this.Invoke(new Action<object, EventArgs>(windowClosePictureBox_Click), new object[] { sender, e });
			}
			else
			{
				// Dragging and the list rows are disabled first so nothing can be clicked while
				// the window fades out.
				CustomForm.RemoveMouseDownEventHandler(Draggables, MouseDownEvent);
				EnableForm(false);

				foreach (Control control in omniListOmniTableLayoutPanel.Controls)
					if (control is MediumAbbrAggControl)
					{
						MediumAbbrAggControl omniConnectAbbrAggControl = (MediumAbbrAggControl)control;
						omniConnectAbbrAggControl.RemoveMouseDownEventHandler(MouseDownEvent);
						omniConnectAbbrAggControl.EnableControl(false);
					}

				// Only one fade timer may run at a time.
				var temp = FadeTimerLock;
				bool lockWasTaken = false;
				try
				{
					System.Threading.Monitor.Enter(temp, ref lockWasTaken);
					// If a fade-in timer is still running it is reused for the fade-out; starting
					// a second timer would step Opacity twice per interval.
					if (FadeTimer == null) StartFadeTimer();
				}
				finally
				{
					if (lockWasTaken) System.Threading.Monitor.Exit(temp);
				}
			}
		}

		#endregion

		#endregion

		#region Public Functions

		/// <summary>
		/// Fades the form out.
		/// </summary>
		internal void FadeForm()
		{
			windowClosePictureBox_Click(null, null);
		}

		#endregion

		#region Private Functions

		private void UpdateOmniList(List<OmniData> OmniList)
		{
			if (OmniList != null)
			{
				// https://stackoverflow.com/questions/32043833/scroll-down-in-a-table-layout-panel-programmatically/32044459#32044459
				// https://stackoverflow.com/questions/347531/custom-controls-and-events
				mainOmniBorderedPanel.Controls.Clear();
				// The designer panel is replaced by a new one on each update so old rows and their
				// styles do not carry over.
				omniListOmniTableLayoutPanel = new OmniTableLayoutPanel();
				mainOmniBorderedPanel.Controls.Add(omniListOmniTableLayoutPanel);
				omniListOmniTableLayoutPanel.ColumnCount = 1;
				omniListOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
				// Each row is 55 pixels high, so seven rows take 385 pixels; the scroll bar is
				// turned on only when more than seven devices are listed.
				omniListOmniTableLayoutPanel.AutoScroll = (OmniList.Count > 7);
				// One extra row is left at the end to take up the remaining height with a 100
				// percent style, so the fixed rows stay at the top.
				omniListOmniTableLayoutPanel.RowCount = OmniList.Count + 1;
				for (int i = 0; i < OmniList.Count; i++)
				{
					omniListOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 55));
					// Each row gets previewKeyDown_escOnly so Escape closes the window even while
					// a row control has focus.
					MediumAbbrAggControl omniControl = new MediumAbbrAggControl(customFonts, clens, OmniList[i], MouseDownEvent, Movement_MouseUp, Movement_MouseMove, previewKeyDown_escOnly);
					omniControl.AssignPods = AssignPods;
					omniListOmniTableLayoutPanel.Controls.Add(omniControl, 0, i);
				}
				omniListOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			}
		}

		/// <summary>
		/// Positions the Form relative to the Main Form.
		/// </summary>
		/// <param name="MainFormLeft">Left portion of main form used as the target to slide for.</param>
		/// <param name="MainFormTop">Top portion of main form used as the target to slide for.</param>
		/// <param name="MainFormRight">Right portion of main form used as the target to slide for.</param>
		/// <param name="MainFormBottom">Bottom portin of main form used as the target to slide for.</param>
		internal void MoveForm(int MainFormLeft, int MainFormTop, int MainFormRight, int MainFormBottom)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MoveForms(MoveForm), new object[] { MainFormLeft, MainFormTop, MainFormRight, MainFormBottom });
			}
			else
			{
				// The window sits above the main form: its bottom edge meets the main form's top,
				// shifted left by a fixed 303 pixels.
				this.Location = new Point(MainFormLeft - ABOUT_WINDOW_WIDTH, MainFormTop - this.Height);
			}
		}

		/// <summary>
		/// Calls <c>AssignPods_internal()</c> on <c>BackgroundWorker</c>.
		/// </summary>
		/// <param name="BaseAddress0">Value of pod 0's base address.</param>
		/// <param name="BaseAddress1">Value of pod 1's base address.</param>
		/// <param name="omniSelection">Which pod is selected as the primary pod.</param>
		/// <param name="powerLevel">Amplitude of the NRF24L01 radio module's wireless antenna.</param>
		private void AssignPods(string BaseAddress0, string BaseAddress1, int omniSelection, nrf_raft_tx_power_t powerLevel)
		{
			// The pod assignment runs off the UI thread so the window keeps responding; the four
			// values are packed into one Tuple because RunWorkerAsync takes a single argument.
			BackgroundWorker worker = new BackgroundWorker(); // non-blocking.
			worker.DoWork += AssignPods_internal;
			worker.RunWorkerAsync(Tuple.Create(BaseAddress0, BaseAddress1, omniSelection, powerLevel));
		}

		/// <summary>
		/// Calls <c>OmniAPI.AssignPods()</c>.
		/// </summary>
		/// <param name="sender">The <c>BackgroundWorker</c> running the work.</param>
		/// <param name="e">Holds the base addresses, the primary pod selection and the power level.</param>
		private void AssignPods_internal(object sender, DoWorkEventArgs e)
		{
			// The cast must match the Tuple built in AssignPods exactly, in the same order and
			// types, or it throws at run time.
			var arguments = (Tuple<string, string, int, nrf_raft_tx_power_t>)e.Argument;
			omniAPI.AssignPods(arguments.Item1, arguments.Item2, arguments.Item3, arguments.Item4);
		}

		/// <summary>
		/// Initializes the components within MediumRotationManagerForm.cs that isn't initialized in InitializeComponents().
		/// </summary>
		private void InitializeOtherComponents(Action<object, MouseEventArgs, CustomForms> mouseDown)
		{
			windowClosePictureBox.Image = images.WINDOW_CLOSE_GREEN;
			this.Width = 1037;
			// The window starts invisible and the fade-in begins here, before the list is filled,
			// so rows appear as the opacity rises.
			this.Opacity = 0;
			StartFadeTimer();
			this.MouseDownEventInMain = mouseDown;
			// These are the controls that act as a drag handle for the borderless window.
			Draggables = new List<Control>()
			{
				mainOmniBorderedPanel, mainOmniTableLayoutPanel, omniListOmniTableLayoutPanel, titleOmniLabel, topBarOmniTableLayoutPanel
			};
			CustomForm.SetMouseEventHandlers(Draggables, MouseDownEvent, Movement_MouseUp, Movement_MouseMove);
			// Fills the list from the API's current rotation; a null result leaves the panel from
			// the designer in place.
			UpdateOmniList(omniAPI.GetRotation());
		}

		/// <summary>
		/// Raises <see cref="FormManager.MouseDownEvent(object, MouseEventArgs, CustomForms)"/> using an event argument specific to this Form.
		/// </summary>
		/// <param name="sender"><see cref="object"/> sent from the caller.</param>
		/// <param name="e"><see cref="MouseEventArgs"/> sent from the caller.</param>
		private void MouseDownEvent(object sender, MouseEventArgs e)
		{
			//https://stackoverflow.com/a/38998182/8228163
			if (MouseDownEventInMain != null) MouseDownEventInMain(sender, e, CustomForms.RotationManager);
		}

		/// <summary>
		/// Sets a <see cref="Font"/> to a <see cref="Label.Font"/> in a safe manner.
		/// </summary>
		private void SetFonts()
		{
			titleOmniLabel.Font = FormManager.OmniFont_Title(clens, customFonts);
		}

		#endregion
	}
}
