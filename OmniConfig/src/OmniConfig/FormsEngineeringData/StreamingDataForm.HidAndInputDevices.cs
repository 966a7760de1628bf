/*
 * Shows live streaming data from several input sources in the form and sends
 * streaming-configuration messages to an HID device. Incoming raw data is marshalled to the UI
 * thread, where quaternions and frame numbers go into text boxes, frame gaps are counted as drops,
 * and accelerometer and gyroscope samples are batched into 180-point rolling charts. DirectInput
 * gamepad and keyboard state is read on timer threads and drawn as images. Each tab owns one
 * tracking mode, and the tab handlers stop the previous tab's tracking before starting the new
 * tab's, with currentTabIndex as the shared record of which mode is running.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;

using OmniCommon;
using OmniCommon.Messages;
using OmniHid;
using SharpDX.DirectInput;

namespace OmniConfig.FormsEngineeringData
{
    public partial class StreamingDataForm : CustomForm
    {
        #region Hid Event Handlers
            /// <summary>
            /// Handles one raw-data packet. While hidFirstRawData is true, the call only clears
            /// that flag, so the first packet after the flag is set is never shown. Any exception
            /// while updating the controls is swallowed and counted in hidRawDataUIDrops, and that
            /// count is shown at the end of the next call that succeeds.
            /// </summary>
            private void HIDSetRawData(OmniCommon.Messages.OmniRawData rawData)
            {
                if (!hidFirstRawData)
                {
                    try
                    {
                        // Packets may arrive on a non-UI thread. The call re-enters itself through
                        // Invoke so that every control update below runs on the UI thread, and the
                        // outer call returns right away so the packet is not handled twice.
                        if (InvokeRequired)
                        {
                            Invoke(new Action<OmniCommon.Messages.OmniRawData>(HIDSetRawData), rawData);
                            return;
                        }

                        // Post-increment shows the count from before this packet, so the first
                        // packet handled displays 0.
                        UpdateTextBox(hidTotalMessagesTextBox, (hidTotalMessages++).ToString());
                        // Pod 1 fields are read only when the packet holds at least one pod.
                        // Fields whose selection flag in Pods is off are shown as "--" instead of
                        // a value.
                        if (rawData.Count > 0)
                        {
                            UpdateTextBox(hidPod1Quat0TextBox, (rawData.Pods[0].Quaternions) ? rawData.PodData[0].Quaternions[0].ToString() : "--");
                            UpdateTextBox(hidPod1Quat1TextBox, (rawData.Pods[0].Quaternions) ? rawData.PodData[0].Quaternions[1].ToString() : "--");
                            UpdateTextBox(hidPod1Quat2TextBox, (rawData.Pods[0].Quaternions) ? rawData.PodData[0].Quaternions[2].ToString() : "--");
                            UpdateTextBox(hidPod1Quat3TextBox, (rawData.Pods[0].Quaternions) ? rawData.PodData[0].Quaternions[3].ToString() : "--");

                            UpdateTextBox(hidPod1FrameNumberTextBox, (rawData.Pods[0].FrameNumber) ? rawData.PodData[0].FrameNumber.ToString() : "--");
                            // A frame number of 0 is skipped for drop counting. hidLastPod1Frame
                            // holds -1 until the first usable frame is stored.
                            int frameNumber1 = rawData.PodData[0].FrameNumber;
                            if (frameNumber1 != 0)
                            {
                                if (hidLastPod1Frame == -1 & rawData.Pods[0].FrameNumber)
                                    hidLastPod1Frame = frameNumber1;
                                else
                                {
                                    // Any gap between consecutive frame numbers is added as
                                    // dropped frames. For example, last 10 and now 13 adds 13 - 10
                                    // - 1 = 2 drops. The last frame is then updated whether or not
                                    // there was a gap.
                                    if (hidLastPod1Frame + 1 != frameNumber1)
                                    {
                                        hidPod1FrameDrops += (frameNumber1 - hidLastPod1Frame - 1);
                                        UpdateTextBox(hidPod1RadioDropsTextBox, hidPod1FrameDrops.ToString());
                                    }
                                    hidLastPod1Frame = frameNumber1;
                                }
                            }
                            if (rawData.Pods[0].Accelerometer)
                            {
                                // Samples are queued and the chart is redrawn only once per
                                // hidRawDataTriggerRefreshRate samples. This batches the chart
                                // work instead of redrawing for every packet.
                                hidQueuedpod1Accel.Add(rawData.PodData[0].Accelerometer);
                                if (hidQueuedpod1Accel.Count >= hidRawDataTriggerRefreshRate)
                                {
                                    // The chart holds a fixed 180 points per series. Each of the
                                    // three axis series is shifted left by the batch size, so the
                                    // oldest values drop off the front. With a rate of 6, points
                                    // 6..179 move to 0..173.
                                    for (int i = hidRawDataTriggerRefreshRate; i < 180; i++)
                                    {
                                        hidPod1AccelChart.Series["Series1"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod1AccelChart.Series["Series1"].Points[i].YValues[0];
                                        hidPod1AccelChart.Series["Series2"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod1AccelChart.Series["Series2"].Points[i].YValues[0];
                                        hidPod1AccelChart.Series["Series3"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod1AccelChart.Series["Series3"].Points[i].YValues[0];
                                    }
                                    // The queued batch fills the freed tail in arrival order. With
                                    // a rate of 6, queue entries 0..5 land in points 174..179, and
                                    // elements [0], [1] and [2] of each sample go to Series1,
                                    // Series2 and Series3.
                                    for (int i = 0; i < hidRawDataTriggerRefreshRate; i++)
                                    {
                                        hidPod1AccelChart.Series["Series1"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod1Accel[i][0];
                                        hidPod1AccelChart.Series["Series2"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod1Accel[i][1];
                                        hidPod1AccelChart.Series["Series3"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod1Accel[i][2];
                                    }
                                    // The queue is cleared after each redraw. It is checked after
                                    // every add, so it never holds more than one batch.
                                    hidQueuedpod1Accel.Clear();
                                    hidPod1AccelChart.Invalidate();
                                }
                            }
                            if (rawData.Pods[0].Gyroscope)
                            {                                                    
                                // The gyroscope chart uses the same 180-point shift-and-append
                                // scheme as the accelerometer chart, with its own queue.
                                hidQueuedpod1Gyro.Add(rawData.PodData[0].Gyroscope);
                                if (hidQueuedpod1Gyro.Count >= hidRawDataTriggerRefreshRate)
                                {
                                    for (int i = hidRawDataTriggerRefreshRate; i < 180; i++)
                                    {
                                        hidPod1GyroChart.Series["Series1"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod1GyroChart.Series["Series1"].Points[i].YValues[0];
                                        hidPod1GyroChart.Series["Series2"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod1GyroChart.Series["Series2"].Points[i].YValues[0];
                                        hidPod1GyroChart.Series["Series3"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod1GyroChart.Series["Series3"].Points[i].YValues[0];
                                    }
                                    for (int i = 0; i < hidRawDataTriggerRefreshRate; i++)
                                    {
                                        hidPod1GyroChart.Series["Series1"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod1Gyro[i][0];
                                        hidPod1GyroChart.Series["Series2"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod1Gyro[i][1];
                                        hidPod1GyroChart.Series["Series3"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod1Gyro[i][2];
                                    }
                                    hidQueuedpod1Gyro.Clear();
                                    hidPod1GyroChart.Invalidate();
                                }
                            }
                            // Pod 2 is handled only when the packet holds two or more pods. It
                            // uses the same display, drop counting and charting as pod 1, with
                            // separate last-frame, drop and queue state.
                            if (rawData.Count > 1)
                            {
                                UpdateTextBox(hidPod2Quat0TextBox, (rawData.Pods[1].Quaternions) ? rawData.PodData[1].Quaternions[0].ToString() : "--");
                                UpdateTextBox(hidPod2Quat1TextBox, (rawData.Pods[1].Quaternions) ? rawData.PodData[1].Quaternions[1].ToString() : "--");
                                UpdateTextBox(hidPod2Quat2TextBox, (rawData.Pods[1].Quaternions) ? rawData.PodData[1].Quaternions[2].ToString() : "--");
                                UpdateTextBox(hidPod2Quat3TextBox, (rawData.Pods[1].Quaternions) ? rawData.PodData[1].Quaternions[3].ToString() : "--");

                                UpdateTextBox(hidPod2FrameNumberTextBox, (rawData.Pods[1].FrameNumber) ? (rawData.PodData[1].FrameNumber).ToString() : "--");
                                int frameNumber2 = rawData.PodData[1].FrameNumber;
                                if (frameNumber2 != 0)
                                {
                                    if (hidLastPod2Frame == -1 & rawData.Pods[1].FrameNumber)
                                        hidLastPod2Frame = rawData.PodData[1].FrameNumber;
                                    else
                                    {
                                        if (hidLastPod2Frame + 1 != rawData.PodData[1].FrameNumber)
                                        {
                                            hidPod2FrameDrops += (rawData.PodData[1].FrameNumber - hidLastPod2Frame - 1);
                                            UpdateTextBox(hidPod2RadioDropsTextBox, hidPod2FrameDrops.ToString());
                                        }
                                        hidLastPod2Frame = rawData.PodData[1].FrameNumber;
                                    }
                                }
                                if (rawData.Pods[1].Accelerometer)
                                {                            
                                    hidQueuedpod2Accel.Add(rawData.PodData[1].Accelerometer);
                                    if (hidQueuedpod2Accel.Count >= hidRawDataTriggerRefreshRate)
                                    {
                                        for (int i = hidRawDataTriggerRefreshRate; i < 180; i++)
                                        {
                                            hidPod2AccelChart.Series["Series1"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod2AccelChart.Series["Series1"].Points[i].YValues[0];
                                            hidPod2AccelChart.Series["Series2"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod2AccelChart.Series["Series2"].Points[i].YValues[0];
                                            hidPod2AccelChart.Series["Series3"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod2AccelChart.Series["Series3"].Points[i].YValues[0];
                                        }
                                        for (int i = 0; i < hidRawDataTriggerRefreshRate; i++)
                                        {
                                            hidPod2AccelChart.Series["Series1"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod2Accel[i][0];
                                            hidPod2AccelChart.Series["Series2"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod2Accel[i][1];
                                            hidPod2AccelChart.Series["Series3"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod2Accel[i][2];
                                        }
                                        hidQueuedpod2Accel.Clear();
                                        hidPod2AccelChart.Invalidate();
                                    }
                                }
                                if (rawData.Pods[1].Gyroscope)
                                {
                                    hidQueuedpod2Gyro.Add(rawData.PodData[1].Gyroscope);
                                    if (hidQueuedpod2Gyro.Count >= hidRawDataTriggerRefreshRate)
                                    {
                                        for (int i = hidRawDataTriggerRefreshRate; i < 180; i++)
                                        {
                                            hidPod2GyroChart.Series["Series1"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod2GyroChart.Series["Series1"].Points[i].YValues[0];
                                            hidPod2GyroChart.Series["Series2"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod2GyroChart.Series["Series2"].Points[i].YValues[0];
                                            hidPod2GyroChart.Series["Series3"].Points[i - hidRawDataTriggerRefreshRate].YValues[0] = hidPod2GyroChart.Series["Series3"].Points[i].YValues[0];
                                        }
                                        for (int i = 0; i < hidRawDataTriggerRefreshRate; i++)
                                        {
                                            hidPod2GyroChart.Series["Series1"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod2Gyro[i][0];
                                            hidPod2GyroChart.Series["Series2"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod2Gyro[i][1];
                                            hidPod2GyroChart.Series["Series3"].Points[180 - hidRawDataTriggerRefreshRate + i].YValues[0] = hidQueuedpod2Gyro[i][2];
                                        }
                                        hidQueuedpod2Gyro.Clear();
                                        hidPod2GyroChart.Invalidate();
                                    }
                                }
                            }
                        }
                        UpdateTextBox(hidRawDataUIDropsTextBox, hidRawDataUIDrops.ToString());
                    }
                    catch
                    {
                        hidRawDataUIDrops++;
                    }
                }
                else
                    hidFirstRawData = false;
            }
        #endregion

        #region HidCallbacks
            /// <summary>
            /// Stops HID tracking by aborting the reader thread and clearing the reference, so a
            /// later start sees no running thread.
            /// </summary>
            private void StopHIDDataTracking()
            {
                if (hidReadThread != null)
                    hidReadThread.Abort();
                hidReadThread = null;
            }
        #endregion

        #region HidSetMessages
            /// <summary>
            /// Reads the motion-data checkboxes here, on the UI thread, into a MotionDataSelection.
            /// Only that plain object is handed to the worker, so the send never touches the
            /// controls.
            /// </summary>
            private void hidSetMotionDataButton_Click(object sender, EventArgs e)
            {
                try
                {
                    MotionDataSelection motionData = new MotionDataSelection
                    {
                        Timestamp = hidMotionDataTimeStampCheckBox.Checked,
                        StepCount = hidMotionDataStepCountCheckBox.Checked,
                        RingAngle = hidMotionDataRingAngleCheckBox.Checked,
                        RingDelta = hidMotionDataRingDeltaCheckBox.Checked,
                        GamePadData = hidMotionDataGamePadDataCheckBox.Checked,
                        GunButtonData = hidMotionDataGunButtonDataCheckBox.Checked,
                        StepTrigger = hidMotionDataStepTriggerCheckBox.Checked
                    };
                    // The HID send runs on a BackgroundWorker so the UI thread is not blocked. The
                    // try/catch here only covers building the selection and starting the worker.
                    // Errors thrown inside the send are not shown by this message box.
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(HIDSeStreamingMotionData);
                    worker.RunWorkerAsync(motionData);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error: Set Button Click");
                }
            }
            /// <summary>
            /// Runs on the worker thread. It sends the selection taken from the event argument as a
            /// set-motion-data message.
            /// </summary>
            private void HIDSeStreamingMotionData(object sender, DoWorkEventArgs e)
            {
                MotionDataSelection motionData = (MotionDataSelection)e.Argument;
                hid.SendMessage(new OmniSetMotionDataMessage(motionData));
            }

            /// <summary>
            /// Packs the raw-data selection into nibbles. Byte 0 carries the pod count in its high
            /// nibble and the timestamp flag in bit 0. The pod nibbles start at nibble index 2, so
            /// the array needs ceil((2 + pods) / 2) bytes. For 3 pods that is ceil(5 / 2) = 3
            /// bytes.
            /// </summary>
            private void hidSetRawDataButton_Click(object sender, EventArgs e)
            {
                try
                {
                    int numberOfPods = (int)hidPodCountNumericUpDown.Value;
                    bool timeStamp = hidRawDataTimeStampCheckBox.Checked;
                    byte[] rawDataSelections = new byte[(int)Math.Ceiling((double)(2 + numberOfPods) / 2)];
                    // construct 1st.SelectionField and 2nd.Pod+Timestamp) elements
                    rawDataSelections[0] = (byte)((numberOfPods << 4) + ((timeStamp) ? 1 : 0));
                    bool quaternions = hidRawDataQuaternionCheckBox.Checked;
                    bool accelerometer = hidRawDataAccelerometerCheckBox.Checked;
                    bool gyroscope = hidRawDataGyroscopeCheckBox.Checked;
                    bool frameNumber = hidRawDataFrameNumberCheckBox.Checked;
                    // Builds the per-pod nibble from the four checkboxes: gyroscope 0x08,
                    // accelerometer 0x04, quaternions 0x02 and frame number 0x01. For example,
                    // quaternions plus frame number gives 0x03. Every pod gets the same nibble.
                    byte perPodData = (byte)((gyroscope ? 0x08 : 0x00) + (accelerometer ? 0x04 : 0x00) + (quaternions ? 0x02 : 0x00) + (frameNumber ? 0x01 : 0x00));
                    // construct remaining elements of each pod's data
                    for (int i = 2; i < 2 + numberOfPods; i += 2)
                    {
                        // Each byte holds two pod nibbles unless only one pod is left, in which
                        // case the low nibble stays 0. For 3 pods, i = 2 fills byte 1 with two
                        // nibbles because 5 > 3. Then i = 4 fills only the high nibble of byte 2
                        // because 5 > 5 is false.
                        if ((2 + numberOfPods) > (i + 1))
                            rawDataSelections[i / 2] = (byte)((perPodData << 4) + perPodData);
                        else
                            rawDataSelections[i / 2] = (byte)(perPodData << 4);
                    }
                    // The packed bytes are wrapped once here, and the send runs on a worker for
                    // the same reason as the motion-data send.
                    RawDataSelection rawDataSelection = new RawDataSelection(rawDataSelections);
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(HIDSetStreamingRawData);
                    worker.RunWorkerAsync(rawDataSelection);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error: Set Button Click");
                }
            }
            /// <summary>
            /// Runs on the worker thread. It sends the packed selection as a set-raw-data message.
            /// </summary>
            private void HIDSetStreamingRawData(object sender, DoWorkEventArgs e)
            {
                RawDataSelection rawDataSelection = (RawDataSelection)e.Argument;
                hid.SendMessage(new OmniSetRawDataMessage(rawDataSelection));
            }
        #endregion

        #region GamePad
            /// <summary>
            /// Searches attached gamepads first and falls back to joysticks. If several devices are
            /// attached, the loops keep the last one enumerated.
            /// </summary>
            private void StartGamePadTracking()
            {
                DirectInput dinput = new DirectInput();
                Guid joystickGuid = Guid.Empty;
                foreach (var deviceInstance in dinput.GetDevices(DeviceType.Gamepad, DeviceEnumerationFlags.AttachedOnly))
                    joystickGuid = deviceInstance.InstanceGuid;

                /* Look for a Joystick */
                if (joystickGuid == Guid.Empty)
                {
                    foreach (var deviceInstance in dinput.GetDevices(DeviceType.Joystick, DeviceEnumerationFlags.AttachedOnly))
                        joystickGuid = deviceInstance.InstanceGuid;
                }
                // With no device found, the display shows the disabled image and joystick stays
                // null. The poll handler then does nothing, and no timer is created.
                if (joystickGuid == Guid.Empty)
                {
                    UpdateImage(processedGamepadPictureBox, disabledAxisImage);
                    joystick = null;
                }
                else
                {
                    // Instantiate the joystick
                    joystick = new Joystick(dinput, joystickGuid);
                    // The device is acquired before the timer starts, so the first Poll happens on
                    // an acquired device.
                    joystick.Acquire(); 
                    joystickPollTimer = new System.Timers.Timer(joystickPollInterval);
                    joystickPollTimer.Elapsed += new System.Timers.ElapsedEventHandler(joystickPollTimer_Elapsed);
                    joystickPollTimer.Start();
                }
            }
            /// <summary>
            /// Runs on a thread-pool thread for each timer tick, so ticks can overlap. The 1 ms
            /// TryEnter on the joystick object makes an overlapping tick skip its frame instead of
            /// waiting.
            /// </summary>
            private void joystickPollTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
            {
                if (joystick != null)
                {
                    if (Monitor.TryEnter(joystick, 1))
                    {
                        joystick.Poll();
                        var datas = joystick.GetCurrentState();
                        Bitmap newImage = new Bitmap(baseAxisImage);
                        Graphics g = Graphics.FromImage(newImage);
                        // Maps the X and Y axes from 0..65535 to 0..100 image coordinates. For
                        // example, X = 32767 gives (int)(0.49999 * 100) = 49.
                        int xImageAxis = (int)((datas.X / 65535.0) * 100);
                        int yImageAxis = (int)((datas.Y / 65535.0) * 100);
                        // Draws two crossing diagonal lines from -4 to +5 around the axis point,
                        // marking the stick position as an "X" on a fresh copy of the base image.
                        g.DrawLine(new Pen(Color.Red, 2), xImageAxis - 4, yImageAxis - 4, xImageAxis + 5, yImageAxis + 5);
                        g.DrawLine(new Pen(Color.Red, 2), xImageAxis - 4, yImageAxis + 5, xImageAxis + 5, yImageAxis - 4);
                        UpdateImage(processedGamepadPictureBox, newImage);
                        Monitor.Exit(joystick);
                    }
                }
            }
            /// <summary>
            /// Stops and drops the timer first so that no new ticks start. The device is then
            /// released only if its lock can be taken within 1 ms. Any exception during the release
            /// is ignored.
            /// </summary>
            private void StopGamePadTracking()
            {
                if (joystickPollTimer != null)
                    joystickPollTimer.Stop();
                joystickPollTimer = null;
                if (joystick != null)
                {
                    try
                    {
                        if (Monitor.TryEnter(joystick, 1))
                        {
                            joystick.Unacquire();
                            joystick = null;
                            Monitor.Exit(joystick);
                        }
                    }
                    catch { }
                }  
            }
            private void processedGamepadRefreshButton_Click(object sender, EventArgs e)
            {
            }
            private void processedGamepadComboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
            }
        #endregion

        #region Keyboard
            /// <summary>
            /// Acquires the system keyboard through DirectInput and polls it on a timer, in the
            /// same way as the gamepad.
            /// </summary>
            private void StartKeyboardTracking()
            {
                DirectInput dinput = new DirectInput();
                keyboard = new SharpDX.DirectInput.Keyboard(dinput);
                keyboard.Acquire();

                keyboardPollTimer = new System.Timers.Timer(keyboardPollInterval);
                keyboardPollTimer.Elapsed += new System.Timers.ElapsedEventHandler(keyboardPollTimer_Elapsed);
                keyboardPollTimer.Start();
            }
            /// <summary>
            /// Swaps a key image only when that key changes state, using the shiftPressed,
            /// wPressed, aPressed, sPressed and dPressed flags, so held keys do not redraw on every
            /// tick. Only left Shift, W, A, S and D are tracked. The lock and catch-all follow the
            /// same skip-if-busy pattern as the joystick poll.
            /// </summary>
            private void keyboardPollTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
            {
                if (keyboard != null)
                {
                    try
                    {
                        if (Monitor.TryEnter(keyboard, 1))
                        {
                            keyboard.Poll();
                            var datas = keyboard.GetCurrentState();

                            // A flag set with the key now up shows the normal image. A flag clear
                            // with the key now down shows the pressed image. When the state is
                            // unchanged, nothing happens.
                            if (shiftPressed & (!datas.IsPressed(Key.LeftShift)))
                            {
                                UpdateImage(keyboardShiftPictureBox, Shift_image);
                                shiftPressed = false;
                            }
                            else if ((!shiftPressed) & datas.IsPressed(Key.LeftShift))
                            {
                                UpdateImage(keyboardShiftPictureBox, Shift_down_image);
                                shiftPressed = true;
                            }

                            if (wPressed & (!datas.IsPressed(Key.W)))
                            {
                                UpdateImage(keyboardWPictureBox, W_image);
                                wPressed = false;
                            }
                            else if ((!wPressed) & datas.IsPressed(Key.W))
                            {
                                UpdateImage(keyboardWPictureBox, W_down_image);
                                wPressed = true;
                            }

                            if (aPressed & (!datas.IsPressed(Key.A)))
                            {
                                UpdateImage(keyboardAPictureBox, A_image);
                                aPressed = false;
                            }
                            else if ((!aPressed) & datas.IsPressed(Key.A))
                            {
                                UpdateImage(keyboardAPictureBox, A_down_image);
                                aPressed = true;
                            }

                            if (sPressed & (!datas.IsPressed(Key.S)))
                            {
                                UpdateImage(keyboardSPictureBox, S_image);
                                sPressed = false;
                            }
                            else if ((!sPressed) & datas.IsPressed(Key.S))
                            {
                                UpdateImage(keyboardSPictureBox, S_down_image);
                                sPressed = true;
                            }

                            if (dPressed & (!datas.IsPressed(Key.D)))
                            {
                                UpdateImage(keyboardDPictureBox, D_image);
                                dPressed = false;
                            }
                            else if ((!dPressed) & datas.IsPressed(Key.D))
                            {
                                UpdateImage(keyboardDPictureBox, D_down_image);
                                dPressed = true;
                            }

                            Monitor.Exit(keyboard);
                        }
                    }
                    catch { }
                }
            }
            /// <summary>
            /// Stops the timer first, then unacquires and clears the keyboard if its lock can be
            /// taken within 1 ms. Exceptions during this are ignored.
            /// </summary>
            private void StopKeyboardTracking()
            {
                if(keyboardPollTimer != null)
                    keyboardPollTimer.Stop();
                keyboardPollTimer = null;
                if (keyboard != null)
                {
                    try
                    {
                        if (Monitor.TryEnter(keyboard, 1))
                        {
                            keyboard.Unacquire();
                            keyboard = null;
                            Monitor.Exit(joystick);
                        }
                    }
                    catch { }
                }
            }
        #endregion

        #region MainTabControl
            /// <summary>
            /// Tab switching runs on a BackgroundWorker so that stopping and starting devices does
            /// not block the UI. The new index is read here on the UI thread and passed in as the
            /// argument.
            /// </summary>
            private void mainTabControl_SelectedIndexChanged(object sender, EventArgs e)
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(ChangeTabIndex);
                worker.RunWorkerAsync(mainTabControl.SelectedIndex);
            }
            /// <summary>
            /// Order matters here. currentTabIndex still names the old tab, so its tracking is
            /// stopped before the index is overwritten and the new tab's tracking is started. Tab 0
            /// is serial port, 1 is HID, and 2 is gamepad plus keyboard. Any other index stops and
            /// starts nothing.
            /// </summary>
            private void ChangeTabIndex(object sender, DoWorkEventArgs e)
            {
                switch (currentTabIndex)
                {
                    case 0:
                        StopSerialPortDataTracking();
                        break;
                    case 1:
                        StopHIDDataTracking();
                        break;
                    case 2:
                        StopGamePadTracking();
                        StopKeyboardTracking();
                        break;
                    default:
                        break;
                }
                currentTabIndex = (int)e.Argument;
                switch (currentTabIndex)
                {
                    case 0:
                        StartSerialPortDataTracking();
                        break;
                    case 1:
                        StartHIDDataTracking();
                        break;
                    case 2:
                        StartGamePadTracking();
                        StartKeyboardTracking();
                        break;
                    default:
                        break;
                }
            }
        #endregion
        
        /// <summary>
        /// Stops the current tab's tracking on a worker when the form closes. Closing is not
        /// cancelled or delayed while the worker runs.
        /// </summary>
        private void AdvancedStreamingPlotsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(StopTrackingOnFormClose);
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Uses the same tab-to-stop mapping as the first switch in ChangeTabIndex.
        /// </summary>
        private void StopTrackingOnFormClose(object sender, DoWorkEventArgs e)
        {
            switch (currentTabIndex)
            {
                case 0:
                    StopSerialPortDataTracking();
                    break;
                case 1:
                    StopHIDDataTracking();
                    break;
                case 2:
                    StopGamePadTracking();
                    StopKeyboardTracking();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Managed components are disposed only on an explicit dispose (disposing true), not
            // during finalization. The base form always cleans up its own resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
   }
}
