/*
 * Shows live motion and raw sensor data on the form as text boxes, a gamepad crosshair bitmap, a
 * ring-angle bitmap and scrolling 180-point charts, fed from two sources. Serial data arrives
 * through the omniAPI MotionDataEvents and RawDataEvents handlers SetMotionData and SetRawData;
 * StopSerialPortDataTracking detaches them. HID data comes from a read thread that
 * StartHIDDataTracking launches: HIDReadLoop polls hid.ReadMessage and routes motion messages to
 * HIDSetMotionData and raw messages to HIDSetRawData. The serial handlers guard each stream with
 * its own lock object, and an update that cannot get the lock within 1 ms is dropped and counted
 * in that stream's UI-drop counter. Chart samples are queued until the refresh-rate count is
 * reached, then the chart is shifted left by that many points and the batch is written onto the
 * right end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Runtime.CompilerServices;

using OmniEngine;
using OmniCommon;
using OmniCommon.Messages;

using OmniHid;


namespace OmniConfig.FormsEngineeringData
{
    public partial class StreamingDataForm : CustomForm
    {
        // Serial Port Motion Data
        #region Serial Port Motion Data

        /// <summary>
        /// Called by the OmniAPI to update the UI when motion data is received
        /// </summary>
        /// <param name="motionData">Data structure containing the motion data</param>
        private void SetMotionData(OmniMotionData motionData)
        {
            // Any exception in the update lands in the catch below, which releases the lock if
            // this thread still holds it and counts a dropped update.
            try
            {
                // Waits at most 1 ms for the lock. If another update still holds it, this message
                // is skipped and counted in serialPortMotionDataUIDrops rather than queued.
                if (Monitor.TryEnter(serialPortMotionDataLockObject, 1))
                {
                    // Boxes and their texts are built as two parallel lists, so each box must be
                    // added at the same index as its text. Any disabled field shows "--".
                    List<TextBox> textBoxes = new List<TextBox>();
                    List<String> textBoxesText = new List<string>();
                    textBoxes.Add(serialPortMotionDataTimeStampTextBox);
                    textBoxesText.Add((motionData.EnableTimestamp == true ? motionData.Timestamp.ToString() : "--"));

                    textBoxes.Add(serialPortMotionDataStepCountTextBox);
                    textBoxesText.Add((motionData.EnableStepCount == true ? motionData.StepCount.ToString() : "--"));

                    textBoxes.Add(serialPortMotionDataRingAngleTextBox);
                    textBoxesText.Add((motionData.EnableRingAngle == true ? motionData.RingAngle.ToString() : "--"));

                    textBoxes.Add(serialPortMotionDataRingDeltaTextBox);
                    textBoxesText.Add((motionData.EnableRingDelta == true ? motionData.RingDelta.ToString() : "--"));

                    textBoxes.Add(serialPortMotionDataGamePadDataTextBox);
                    // The gamepad field is rendered as "X,Y". For example X=128 and Y=64 gives
                    // "128,64".
                    textBoxesText.Add((motionData.EnableGamePadData == true ? motionData.GamePad_X.ToString() + "," + motionData.GamePad_Y.ToString() : "--"));

                    textBoxes.Add(serialPortMotionDataGunButtonDataTextBox);
                    textBoxesText.Add((motionData.EnableGunButtonData == true ? motionData.GunButtonData.ToString() : "--"));

                    textBoxes.Add(serialPortMotionDataStepTriggerTextBox);
                    textBoxesText.Add((motionData.EnableStepTrigger == true ? motionData.StepTrigger.ToString() : "--"));


                    // All seven motion text boxes are updated in one UpdateTextBoxes call with the
                    // paired lists.
                    UpdateTextBoxes(textBoxes, textBoxesText);


                    //gamepadData
                    if (motionData.EnableGamePadData)
                    {
                        // Draws on a fresh copy of baseAxisImage each time, so the previous
                        // crosshair never builds up on the base image.
                        Bitmap performanceImage = new Bitmap(baseAxisImage);
                        Graphics g = Graphics.FromImage(performanceImage);

                        // Scales the raw value to a 0–100 pixel coordinate by dividing by 256 and
                        // multiplying by 100. For example X=128 gives 50 and X=255 gives 99 after
                        // truncation.
                        int x = (int)(((double)motionData.GamePad_X / 256.0) * 100.0);
                        int y = (int)(((double)motionData.GamePad_Y / 256.0) * 100.0);

                        // The two 2-pixel red lines cross at about (x, y), running from x-4 to x+5
                        // and y-4 to y+5, to form an X marker.
                        g.DrawLine(new Pen(Color.Red, 2.0f), (x - 4), (y - 4), (x + 5), (y + 5));
                        g.DrawLine(new Pen(Color.Red, 2.0f), (x - 4), (y + 5), (x + 5), (y - 4));

                        serialPortGamePadDataPictureBox.Image = performanceImage;
                        // Clearing the flag lets the next disabled message show disabledAxisImage
                        // once more.
                        serialPortAxisWasDisconn = false;
                    }
                    else
                    {
                        // disabledAxisImage is assigned only on the first disabled message after
                        // an enabled one, so repeated disabled messages don't reassign the image.
                        if (serialPortAxisWasDisconn == false)
                            serialPortGamePadDataPictureBox.Image = disabledAxisImage;

                        serialPortAxisWasDisconn = true;
                    }


                    //StepTriggerData
                    serialPortQueuedstepTriggers.Add((motionData.EnableStepTrigger == false ? -1 : motionData.StepTrigger));

                    // Once enough samples are queued, the chart scrolls by
                    // serialPortStepTriggerRefreshRate points at once instead of once per message.
                    // Step triggers are queued as -1 while the field is disabled.
                    if (serialPortQueuedstepTriggers.Count >= serialPortStepTriggerRefreshRate)
                    {
                        // Moves points R..179 down to 0..179-R, where R is the refresh rate. With
                        // R=10, points 10..179 become 0..169. This assumes the series holds 180
                        // points and R is no more than 180.
                        for (int i = serialPortStepTriggerRefreshRate; i < 180; i++)
                            serialPortStepTriggerChart.Series["Series1"].Points[i - serialPortStepTriggerRefreshRate].YValues[0] = serialPortStepTriggerChart.Series["Series1"].Points[i].YValues[0];

                        // Writes the first R queued samples into the freed tail, 180-R..179. With
                        // R=10 they fill points 170..179, oldest first.
                        for (int i = 0; i < serialPortStepTriggerRefreshRate; i++)
                            serialPortStepTriggerChart.Series["Series1"].Points[180 - serialPortStepTriggerRefreshRate + i].YValues[0] = serialPortQueuedstepTriggers[i];

                        // The whole queue is cleared after the first R entries are written, and
                        // Invalidate makes the chart repaint with the changed Y values.
                        serialPortQueuedstepTriggers.Clear();
                        serialPortStepTriggerChart.Invalidate();
                    }

                    
                    // Picks one of four ring drawings from the two enable flags. Each enabled case
                    // draws on a new copy of baseRingImage. DrawRadius gets centre (50,50) and
                    // length 40 each time.
                    if ((motionData.EnableRingAngle && motionData.EnableRingDelta)) //Both ring angle and delta are enabled
                    {
                        Bitmap ringImage = new Bitmap(baseRingImage);
                        Graphics g = Graphics.FromImage(ringImage);

                        double ringAngle = motionData.RingAngle;
                        double ringDelta = motionData.RingDelta;

                        //Draw the angle
                        DrawRadius(g, new Pen(Color.Blue, 2.0f), 50, 50, 40, ringAngle);

                        // The red lines mark half the delta on each side of the angle. With angle
                        // 90 and delta 30 they fall at 75 and 105.
                        DrawRadius(g, new Pen(Color.Red, 2.0f), 50, 50, 40, ringAngle - (ringDelta / 2.0));
                        DrawRadius(g, new Pen(Color.Red, 2.0f), 50, 50, 40, ringAngle + (ringDelta / 2.0));

                        serialPortRingInformationPictureBox.Image = ringImage;
                        serialPortRingWasDisconn = false;
                    }
                    else if(motionData.EnableRingAngle) //Only ring angle is enabled
                    {
                        Bitmap ringImage = new Bitmap(baseRingImage);
                        Graphics g = Graphics.FromImage(ringImage);

                        double ringAngle = motionData.RingAngle;

                        //Draw the angle
                        DrawRadius(g, new Pen(Color.Blue, 2.0f), 50, 50, 40, ringAngle);

                        serialPortRingInformationPictureBox.Image = ringImage;
                        serialPortRingWasDisconn = false;
                    }
                    else if(motionData.EnableRingDelta) //Only ring delta is enabled
                    {
                        Bitmap ringImage = new Bitmap(baseRingImage);
                        Graphics g = Graphics.FromImage(ringImage);

                        // With no angle available, the delta lines are centred on 0. A black
                        // reference line is drawn at 0 instead of the blue angle line.
                        double ringAngle = 0;
                        double ringDelta = motionData.RingDelta;

                        //Draw the angle
                        DrawRadius(g, new Pen(Color.Black, 2.0f), 50, 50, 40, 0);

                        DrawRadius(g, new Pen(Color.Red, 2.0f), 50, 50, 40, ringAngle - (ringDelta / 2.0));
                        DrawRadius(g, new Pen(Color.Red, 2.0f), 50, 50, 40, ringAngle + (ringDelta / 2.0));

                        serialPortRingInformationPictureBox.Image = ringImage;
                        serialPortRingWasDisconn = false;
                    }
                    else //Nothing is enabled
                    {
                        // As with the axis image, disabledRingImage is assigned only on the change
                        // from enabled to disabled.
                        if (serialPortRingWasDisconn == false)
                            serialPortRingInformationPictureBox.Image = disabledRingImage;

                        serialPortRingWasDisconn = true;
                    }
                                       
                    // The box shows drops counted by earlier skipped or failed calls, so a drop
                    // appears only at the next successful update.
                    UpdateTextBox(serialPortMotionDataUIDropsTextBox, serialPortMotionDataUIDrops.ToString());
                    // The lock is released here on the success path. Exceptions release it in the
                    // catch block instead.
                    Monitor.Exit(serialPortMotionDataLockObject);
                }
                else
                {
                    // The lock was busy, so this message's UI update is lost and only counted.
                    serialPortMotionDataUIDrops++;
                }
            }
            catch
            {
                // IsEntered checks whether the current thread holds the lock, so Exit is called
                // only when the exception came after a successful TryEnter.
                if (Monitor.IsEntered(serialPortMotionDataLockObject))
                    Monitor.Exit(serialPortMotionDataLockObject);
                serialPortMotionDataUIDrops++;
            }
        }        

        #endregion
        
        // Serial Port Raw Data
        #region Serial Port Raw Data

        /// <summary>
        /// Called by the OmniAPI to update the UI when raw data is received
        /// </summary>
        /// <param name="rawData">Data structure containing the raw pod data</param>
        private void SetRawData(OmniRawData rawData)
        {
            // The first raw message after serialPortFirstRawData is set only clears the flag. It
            // is discarded before any lock, counter or UI work.
            if (serialPortFirstRawData == true)
            {
                serialPortFirstRawData = false;
                return;
            }

            try
            {
                // Uses the same 1 ms TryEnter drop scheme as SetMotionData, with its own lock and
                // its own serialPortRawDataUIDrops counter.
                if (Monitor.TryEnter(serialPortRawDataLockObject, 1))
                {
                    // Post-increment, so the box shows the count before this message is added.
                    UpdateTextBox(serialPortTotalMessagesTextBox, (serialPortTotalMessages++).ToString());

                    // Pod 1 is handled only when the message has at least one pod, and pod 2 only
                    // when it has more than one. A count of zero updates just the drop box.
                    if (rawData.Count > 0)
                    {
                        // Each quaternion component goes to its own box when the pod's Quaternions
                        // flag is set. Otherwise every box shows "--".
                        UpdateTextBox(serialPortPod1Quat0TextBox, ((rawData.Pods[0].Quaternions == true) ? rawData.PodData[0].Quaternions[0].ToString() : "--"));
                        UpdateTextBox(serialPortPod1Quat1TextBox, ((rawData.Pods[0].Quaternions == true) ? rawData.PodData[0].Quaternions[1].ToString() : "--"));
                        UpdateTextBox(serialPortPod1Quat2TextBox, ((rawData.Pods[0].Quaternions == true) ? rawData.PodData[0].Quaternions[2].ToString() : "--"));
                        UpdateTextBox(serialPortPod1Quat3TextBox, ((rawData.Pods[0].Quaternions == true) ? rawData.PodData[0].Quaternions[3].ToString() : "--"));

                        UpdateTextBox(serialPortPod1FrameTextBox, (rawData.Pods[0].FrameNumber == true ? rawData.PodData[0].FrameNumber.ToString() : "--"));
                        // The frame number is read even when the FrameNumber flag is off. A value
                        // of 0 skips drop tracking entirely.
                        int framenumber = rawData.PodData[0].FrameNumber;
                        if (framenumber != 0)
                        {
                            // serialPortLastPod1Frame at -1 means no frame has been seen yet, so
                            // the first nonzero flagged frame only seeds it.
                            if (serialPortLastPod1Frame == -1 && rawData.Pods[0].FrameNumber == true)
                            {
                                serialPortLastPod1Frame = framenumber;
                            }
                            else
                            {
                                // A jump over consecutive numbers adds the gap to the drop count.
                                // With the last frame 10 and the new frame 13, frames 11 and 12
                                // are counted and 2 is added.
                                if (serialPortLastPod1Frame + 1 != framenumber)
                                {
                                    serialPortPod1FrameDrops += framenumber - serialPortLastPod1Frame - 1;
                                    UpdateTextBox(serialPortPod1RadioDropsTextBox, serialPortPod1FrameDrops.ToString());
                                }
                                serialPortLastPod1Frame = framenumber;
                            }
                        }

                        // Each accelerometer sample is an indexable triple. Components 0, 1 and 2
                        // are plotted on Series1, Series2 and Series3 of the pod's accelerometer
                        // chart.
                        if (rawData.Pods[0].Accelerometer == true)
                        {
                            serialPortQueuedpod1Accel.Add(rawData.PodData[0].Accelerometer);

                            // Same batch scroll as the step-trigger chart, using
                            // serialPortRawDataTriggerRefreshRate as R for all three series.
                            if (serialPortQueuedpod1Accel.Count >= serialPortRawDataTriggerRefreshRate)
                            {
                                for (int i = serialPortRawDataTriggerRefreshRate; i < 180; i++)
                                {
                                    serialPortPod1AccelChart.Series["Series1"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod1AccelChart.Series["Series1"].Points[i].YValues[0];
                                    serialPortPod1AccelChart.Series["Series2"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod1AccelChart.Series["Series2"].Points[i].YValues[0];
                                    serialPortPod1AccelChart.Series["Series3"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod1AccelChart.Series["Series3"].Points[i].YValues[0];
                                }

                                for (int i = 0; i < serialPortRawDataTriggerRefreshRate; i++)
                                {
                                    serialPortPod1AccelChart.Series["Series1"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod1Accel[i][0];
                                    serialPortPod1AccelChart.Series["Series2"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod1Accel[i][1];
                                    serialPortPod1AccelChart.Series["Series3"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod1Accel[i][2];
                                }

                                serialPortQueuedpod1Accel.Clear();
                                serialPortPod1AccelChart.Invalidate();
                            }
                        }

                        // The gyroscope chart follows the same queue, shift and append scheme as
                        // the accelerometer chart, with its own queue.
                        if (rawData.Pods[0].Gyroscope == true)
                        {
                            serialPortQueuedpod1Gyro.Add(rawData.PodData[0].Gyroscope);

                            if (serialPortQueuedpod1Gyro.Count >= serialPortRawDataTriggerRefreshRate)
                            {
                                for (int i = serialPortRawDataTriggerRefreshRate; i < 180; i++)
                                {
                                    serialPortPod1GyroscopeChart.Series["Series1"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod1GyroscopeChart.Series["Series1"].Points[i].YValues[0];
                                    serialPortPod1GyroscopeChart.Series["Series2"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod1GyroscopeChart.Series["Series2"].Points[i].YValues[0];
                                    serialPortPod1GyroscopeChart.Series["Series3"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod1GyroscopeChart.Series["Series3"].Points[i].YValues[0];
                                }

                                for (int i = 0; i < serialPortRawDataTriggerRefreshRate; i++)
                                {
                                    serialPortPod1GyroscopeChart.Series["Series1"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod1Gyro[i][0];
                                    serialPortPod1GyroscopeChart.Series["Series2"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod1Gyro[i][1];
                                    serialPortPod1GyroscopeChart.Series["Series3"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod1Gyro[i][2];
                                }

                                serialPortQueuedpod1Gyro.Clear();
                                serialPortPod1GyroscopeChart.Invalidate();
                            }
                        }
                    
                        // Pod 2 repeats the pod 1 steps against its own text boxes, frame tracking
                        // state, queues and charts.
                        if (rawData.Count > 1)
                        {
                            UpdateTextBox(serialPortPod2Quat0TextBox, ((rawData.Pods[1].Quaternions == true) ? rawData.PodData[1].Quaternions[0].ToString() : "--"));
                            UpdateTextBox(serialPortPod2Quat1TextBox, ((rawData.Pods[1].Quaternions == true) ? rawData.PodData[1].Quaternions[1].ToString() : "--"));
                            UpdateTextBox(serialPortPod2Quat2TextBox, ((rawData.Pods[1].Quaternions == true) ? rawData.PodData[1].Quaternions[2].ToString() : "--"));
                            UpdateTextBox(serialPortPod2Quat3TextBox, ((rawData.Pods[1].Quaternions == true) ? rawData.PodData[1].Quaternions[3].ToString() : "--"));

                            UpdateTextBox(serialPortPod2FrameTextBox, (rawData.Pods[1].FrameNumber == true ? rawData.PodData[1].FrameNumber.ToString() : "--"));

                            framenumber = rawData.PodData[1].FrameNumber;
                            if (framenumber != 0)
                            {
                                // Seeding uses serialPortLastPod2Frame = -1 as the not-yet-seen
                                // marker, the same way pod 1 does.
                                if (serialPortLastPod2Frame == -1 && rawData.Pods[1].FrameNumber == true)
                                {
                                    serialPortLastPod2Frame = rawData.PodData[1].FrameNumber;
                                }
                                else
                                {
                                    int framenumberpod2 = rawData.PodData[1].FrameNumber;
                                    // Counts skipped pod 2 frames by the same gap rule. With the
                                    // last frame 5 and the new frame 9, 3 is added.
                                    if (serialPortLastPod2Frame + 1 != framenumberpod2)
                                    {
                                        serialPortPod2FrameDrops += framenumberpod2 - serialPortLastPod2Frame - 1;
                                        UpdateTextBox(serialPortPod2RadioDropsTextBox, serialPortPod2FrameDrops.ToString());
                                    }
                                    serialPortLastPod2Frame = framenumberpod2;
                                }
                            }

                            if (rawData.Pods[1].Accelerometer == true)
                            {
                                serialPortQueuedpod2Accel.Add(rawData.PodData[1].Accelerometer);

                                if (serialPortQueuedpod2Accel.Count >= serialPortRawDataTriggerRefreshRate)
                                {
                                    for (int i = serialPortRawDataTriggerRefreshRate; i < 180; i++)
                                    {
                                        serialPortPod2AccelChart.Series["Series1"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod2AccelChart.Series["Series1"].Points[i].YValues[0];
                                        serialPortPod2AccelChart.Series["Series2"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod2AccelChart.Series["Series2"].Points[i].YValues[0];
                                        serialPortPod2AccelChart.Series["Series3"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod2AccelChart.Series["Series3"].Points[i].YValues[0];
                                    }

                                    for (int i = 0; i < serialPortRawDataTriggerRefreshRate; i++)
                                    {
                                        serialPortPod2AccelChart.Series["Series1"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod2Accel[i][0];
                                        serialPortPod2AccelChart.Series["Series2"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod2Accel[i][1];
                                        serialPortPod2AccelChart.Series["Series3"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod2Accel[i][2];
                                    }

                                    serialPortQueuedpod2Accel.Clear();
                                    serialPortPod2AccelChart.Invalidate();
                                }
                            }

                            if (rawData.Pods[1].Gyroscope == true)
                            {
                                serialPortQueuedpod2Gyro.Add(rawData.PodData[1].Gyroscope);

                                if (serialPortQueuedpod2Gyro.Count >= serialPortRawDataTriggerRefreshRate)
                                {
                                    for (int i = serialPortRawDataTriggerRefreshRate; i < 180; i++)
                                    {
                                        serialPortPod2GyroscopeChart.Series["Series1"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod2GyroscopeChart.Series["Series1"].Points[i].YValues[0];
                                        serialPortPod2GyroscopeChart.Series["Series2"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod2GyroscopeChart.Series["Series2"].Points[i].YValues[0];
                                        serialPortPod2GyroscopeChart.Series["Series3"].Points[i - serialPortRawDataTriggerRefreshRate].YValues[0] = serialPortPod2GyroscopeChart.Series["Series3"].Points[i].YValues[0];
                                    }

                                    for (int i = 0; i < serialPortRawDataTriggerRefreshRate; i++)
                                    {
                                        serialPortPod2GyroscopeChart.Series["Series1"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod2Gyro[i][0];
                                        serialPortPod2GyroscopeChart.Series["Series2"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod2Gyro[i][1];
                                        serialPortPod2GyroscopeChart.Series["Series3"].Points[180 - serialPortRawDataTriggerRefreshRate + i].YValues[0] = serialPortQueuedpod2Gyro[i][2];
                                    }

                                    serialPortQueuedpod2Gyro.Clear();
                                    serialPortPod2GyroscopeChart.Invalidate();
                                }
                            }
                        }
                    }
                    
                    // Like the motion handler, this shows drops recorded by earlier calls, then
                    // releases the lock on the normal path.
                    UpdateTextBox(serialPortRawDataUIDropsTextBox, serialPortRawDataUIDrops.ToString());
                    Monitor.Exit(serialPortRawDataLockObject);
                }
                else
                {
                    serialPortRawDataUIDrops++;
                }
            }
            catch
            {
                // Releases the raw-data lock only if this thread took it before the exception,
                // then counts the update as dropped.
                if (Monitor.IsEntered(serialPortRawDataLockObject))
                    Monitor.Exit(serialPortRawDataLockObject);
                serialPortRawDataUIDrops++;
            }
        }

        #endregion


      
        /// <summary>
        /// Stop engineering (serial port) data tracking
        /// </summary>
        private void StopSerialPortDataTracking()
        {
            // Method-group delegates are equal when they share target and method, so these new
            // Action instances remove the handlers added earlier for this form.
            omniAPI.MotionDataEvents -= new Action<OmniMotionData>(SetMotionData);
            omniAPI.RawDataEvents -= new Action<OmniRawData>(SetRawData);
        }






        /// <summary>
        /// Start a thread to track HID endpoint data
        /// </summary>
        private void StartHIDDataTracking()
        {
            // Opens the HID device through the "mi_04" selector first and falls back to "mi_00" if
            // Init fails. The read thread starts only after a successful Init. If both fail, no
            // thread is started and hid keeps the last failed instance.
            hid = new OmniHid.HIDComm(10731, "mi_04", 0);

            if (hid.Init())
            {
                hidReadThread = new Thread(new ThreadStart(HIDReadLoop));
                hidReadThread.Start();
            }
            else
            {
                hid = new OmniHid.HIDComm(10731, "mi_00", 0);

                if (hid.Init())
                {
                    hidReadThread = new Thread(new ThreadStart(HIDReadLoop));
                    hidReadThread.Start();
                }
            }
        }

        /// <summary>
        /// Runs on hidReadThread and polls the HID device in a loop that has no exit condition.
        /// </summary>
        private void HIDReadLoop()
        {
            while (true)
            {
                // A null result means no complete message was read on this pass and is skipped
                // until the next poll.
                OmniBaseMessage msg = hid.ReadMessage();

                if (msg != null)
                {
                    // The generic message is rebuilt as a typed message from its MsgType. Any
                    // other message type is ignored.
                    if (msg.MsgType == MessageType.OmniMotionData)
                    {
                        OmniMotionDataMessage motionDataMesssage = new OmniMotionDataMessage(msg);

                        HIDSetMotionData(motionDataMesssage.GetMotionData());
                    }
                    else if (msg.MsgType == MessageType.OmniRawData)
                    {
                        OmniRawDataMessage rawDataMessage = new OmniRawDataMessage(msg);

                        HIDSetRawData(rawDataMessage.GetRawData());
                    }
                }

                // Sleeps hidPollWait between polls, including after a message was handled, which
                // limits how fast messages are drained.
                Thread.Sleep(hidPollWait);
            }
        }

        #region HID Motion Data
        
        /// <summary>
        /// This is called on the HID read thread and runs its UI work on the UI thread. Unlike the
        /// serial handler it takes no lock and has no TryEnter skip, so hidMotionDataUIDrops rises
        /// only when an exception is thrown.
        /// </summary>
        private void HIDSetMotionData(OmniMotionData motionData)
        {
            try
            {
                // When called from the read thread, Invoke re-enters this method on the UI thread
                // and blocks the read thread until it finishes. Because Invoke is inside the try,
                // an exception it rethrows is counted by the catch here as well.
                if (InvokeRequired)
                {
                    Invoke(new Action<OmniMotionData>(HIDSetMotionData), motionData);
                    return;
                }

                // Fills the HID text boxes from parallel lists in the same way as the serial
                // handler, with "--" for disabled fields.
                List<TextBox> textBoxes = new List<TextBox>();
                List<String> textBoxesText = new List<string>();

                textBoxes.Add(hidMotionDataTimeStampTextBox);
                textBoxesText.Add((motionData.EnableTimestamp == true ? motionData.Timestamp.ToString() : "--"));

                textBoxes.Add(hidMotionDataStepCountTextBox);
                textBoxesText.Add((motionData.EnableStepCount == true ? motionData.StepCount.ToString() : "--"));

                textBoxes.Add(hidMotionDataRingAngleTextBox);
                textBoxesText.Add((motionData.EnableRingAngle == true ? motionData.RingAngle.ToString() : "--"));

                textBoxes.Add(hidMotionDataRingDeltaTextBox);
                textBoxesText.Add((motionData.EnableRingDelta == true ? motionData.RingDelta.ToString() : "--"));

                textBoxes.Add(hidMotionDataGamePadDataTextBox);
                textBoxesText.Add((motionData.EnableGamePadData == true ? motionData.GamePad_X.ToString() + "," + motionData.GamePad_Y.ToString() : "--"));

                textBoxes.Add(hidMotionDataGunButtonDataTextBox);
                textBoxesText.Add((motionData.EnableGunButtonData == true ? motionData.GunButtonData.ToString() : "--"));

                textBoxes.Add(hidMotionDataStepTriggerTextBox);
                textBoxesText.Add((motionData.EnableStepTrigger == true ? motionData.StepTrigger.ToString() : "--"));

                UpdateTextBoxes(textBoxes, textBoxesText);

                //gamepadData
                if (motionData.EnableGamePadData)
                {
                    // Scales the gamepad values to 0–100 the same way as the serial path, so 128
                    // maps to 50, and draws the red X on a copy of baseAxisImage.
                    Bitmap performanceImage = new Bitmap(baseAxisImage);
                    Graphics g = Graphics.FromImage(performanceImage);

                    int x = (int)(((double)motionData.GamePad_X / 256.0) * 100.0);
                    int y = (int)(((double)motionData.GamePad_Y / 256.0) * 100.0);

                    g.DrawLine(new Pen(Color.Red, 2.0f), (x - 4), (y - 4), (x + 5), (y + 5));
                    g.DrawLine(new Pen(Color.Red, 2.0f), (x - 4), (y + 5), (x + 5), (y - 4));

                    hidGamePadDataPictureBox.Image = performanceImage;
                    hidAxisWasDisconn = false;
                }
                else
                {
                    // disabledAxisImage is set only on the change from enabled to disabled,
                    // tracked by hidAxisWasDisconn.
                    if (hidAxisWasDisconn == false)
                        hidGamePadDataPictureBox.Image = disabledAxisImage;

                    hidAxisWasDisconn = true;
                }

                //StepTriggerData
                hidQueuedstepTriggers.Add((motionData.EnableStepTrigger == false ? -1 : motionData.StepTrigger));

                // Scrolls the HID step-trigger chart by hidStepTriggerRefreshRate points once that
                // many samples, with -1 for disabled ones, are queued.
                if (hidQueuedstepTriggers.Count >= hidStepTriggerRefreshRate)
                {
                    for (int i = hidStepTriggerRefreshRate; i < 180; i++)
                        hidStepTriggerChart.Series["Series1"].Points[i - hidStepTriggerRefreshRate].YValues[0] = hidStepTriggerChart.Series["Series1"].Points[i].YValues[0];

                    for (int i = 0; i < hidStepTriggerRefreshRate; i++)
                        hidStepTriggerChart.Series["Series1"].Points[180 - hidStepTriggerRefreshRate + i].YValues[0] = hidQueuedstepTriggers[i];

                    hidQueuedstepTriggers.Clear();
                    hidStepTriggerChart.Invalidate();
                }

                // Same four-way ring drawing as the serial path, but the bitmap goes to the
                // picture box through UpdateImage instead of a direct Image assignment.
                if ((motionData.EnableRingAngle && motionData.EnableRingDelta)) //Both ring angle and delta are enabled
                {
                    Bitmap ringImage = new Bitmap(baseRingImage);
                    Graphics g = Graphics.FromImage(ringImage);

                    double ringAngle = motionData.RingAngle;
                    double ringDelta = motionData.RingDelta;

                    //Draw the angle
                    DrawRadius(g, new Pen(Color.Blue, 2.0f), 50, 50, 40, ringAngle);

                    DrawRadius(g, new Pen(Color.Red, 2.0f), 50, 50, 40, ringAngle - (ringDelta / 2.0));
                    DrawRadius(g, new Pen(Color.Red, 2.0f), 50, 50, 40, ringAngle + (ringDelta / 2.0));

                    UpdateImage(hidRingInformationPictureBox, ringImage);
                    hidRingWasDisconn = false;
                }
                else if (motionData.EnableRingAngle) //Only ring angle is enabled
                {
                    Bitmap ringImage = new Bitmap(baseRingImage);
                    Graphics g = Graphics.FromImage(ringImage);

                    double ringAngle = motionData.RingAngle;

                    //Draw the angle
                    DrawRadius(g, new Pen(Color.Blue, 2.0f), 50, 50, 40, ringAngle);

                    UpdateImage(hidRingInformationPictureBox, ringImage);
                    hidRingWasDisconn = false;
                }
                else if (motionData.EnableRingDelta) //Only ring delta is enabled
                {
                    Bitmap ringImage = new Bitmap(baseRingImage);
                    Graphics g = Graphics.FromImage(ringImage);

                    // With only the delta enabled, the red lines sit at ±delta/2 around 0 next to
                    // a black line at 0. A delta of 40 gives lines at -20 and 20.
                    double ringAngle = 0;
                    double ringDelta = motionData.RingDelta;

                    //Draw the angle
                    DrawRadius(g, new Pen(Color.Black, 2.0f), 50, 50, 40, 0);

                    DrawRadius(g, new Pen(Color.Red, 2.0f), 50, 50, 40, ringAngle - (ringDelta / 2.0));
                    DrawRadius(g, new Pen(Color.Red, 2.0f), 50, 50, 40, ringAngle + (ringDelta / 2.0));

                    UpdateImage(hidRingInformationPictureBox, ringImage);
                    hidRingWasDisconn = false;
                }
                else //Nothing is enabled
                {
                    // Sends disabledRingImage through UpdateImage only on the first disabled
                    // message after an enabled one.
                    if (hidRingWasDisconn == false)
                        UpdateImage(hidRingInformationPictureBox, disabledRingImage);

                    hidRingWasDisconn = true;
                }
                                
                // Shows hidMotionDataUIDrops as it stood before this call. A drop counted in the
                // catch appears at the next successful update.
                UpdateTextBox(hidMotionDataUIDropsTextBox, hidMotionDataUIDrops.ToString());
            }
            catch
            {
                hidMotionDataUIDrops++;
            }
        }
        #endregion
    }
}
