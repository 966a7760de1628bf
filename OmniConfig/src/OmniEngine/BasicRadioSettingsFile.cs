/*
 * Holds one set of radio tuning values for two device roles, Omni and Pod, as strings, along with
 * a dotted version and an update type, and picks the highest-versioned set from a list. Instances
 * start empty, are cloned from another instance, or are filled from a RadioSettingsUpdateInfo.
 * Version strings are packed into integers so they can be compared. FactoryDefaults keeps starting
 * values for mode, selection and radio setting.
 */
using System;
using System.Collections.Generic;
using OmniCommon;



namespace OmniEngine
{
   public class BasicRadioSettings
   {
      public string Version;
      public UpdateType Type;
      public string Omni_TimeSlotPeriod;
      public string Omni_TimeSlotPerChannel;
      public string Omni_MaxReTransmit;
      public string Omni_DeviceChannelSelectionPolicy;
      public string Omni_DataRate;
      public string Omni_SyncLife;
      public string Pod_TimeSlotPeriod;
      public string Pod_TimeSlotPerChannel;
      public string Pod_MaxReTransmit;
      public string Pod_DeviceChannelSelectionPolicy;
      public string Pod_DataRate;
      public string Pod_SyncLife;






      /// <summary>
      /// Every string starts empty rather than null, and the update type starts as Experimental.
      /// </summary>
      public BasicRadioSettings()
      {
         Version = String.Empty;
         Type = UpdateType.Experimental;
         Omni_TimeSlotPeriod = String.Empty;
         Omni_TimeSlotPerChannel = String.Empty;
         Omni_MaxReTransmit = String.Empty;
         Omni_DeviceChannelSelectionPolicy = String.Empty;
         Omni_DataRate = String.Empty;
         Omni_SyncLife = String.Empty;
         Pod_TimeSlotPeriod = String.Empty;
         Pod_TimeSlotPerChannel = String.Empty;
         Pod_MaxReTransmit = String.Empty;
         Pod_DeviceChannelSelectionPolicy = String.Empty;
         Pod_DataRate = String.Empty;
         Pod_SyncLife = String.Empty;
      }

      /// <summary>
      /// Assigns each field from old_data. Strings are immutable, so sharing the references still
      /// gives an independent copy.
      /// </summary>
      public BasicRadioSettings(BasicRadioSettings old_data)
      {
         Version = old_data.Version;
         Type = old_data.Type;
         Omni_TimeSlotPeriod = old_data.Omni_TimeSlotPeriod;
         Omni_TimeSlotPerChannel = old_data.Omni_TimeSlotPerChannel;
         Omni_MaxReTransmit = old_data.Omni_MaxReTransmit;
         Omni_DeviceChannelSelectionPolicy = old_data.Omni_DeviceChannelSelectionPolicy;
         Omni_DataRate = old_data.Omni_DataRate;
         Omni_SyncLife = old_data.Omni_SyncLife;
         Pod_TimeSlotPeriod = old_data.Pod_TimeSlotPeriod;
         Pod_TimeSlotPerChannel = old_data.Pod_TimeSlotPerChannel;
         Pod_MaxReTransmit = old_data.Pod_MaxReTransmit;
         Pod_DeviceChannelSelectionPolicy = old_data.Pod_DeviceChannelSelectionPolicy;
         Pod_DataRate = old_data.Pod_DataRate;
         Pod_SyncLife = old_data.Pod_SyncLife;
      }

      public override string ToString()
      {
         return Version + " - " + Type.ToString();
      }

      public BasicRadioSettings DeepCopy()
      {
         return new BasicRadioSettings(this);
      }

      /// <summary>
      /// String.Copy runs on every field and throws ArgumentNullException if the version or any
      /// setting in settings.Settings is null, so the source must be fully filled.
      /// </summary>
      public BasicRadioSettings(RadioSettingsUpdateInfo settings)
      {
         this.Version = String.Copy(settings.Version);
         this.Type = settings.Type;
         this.Omni_TimeSlotPeriod = String.Copy(settings.Settings.Omni_TimeSlotPeriod);
         this.Omni_TimeSlotPerChannel = String.Copy(settings.Settings.Omni_TimeSlotPerChannel);
         this.Omni_MaxReTransmit = String.Copy(settings.Settings.Omni_MaxReTransmit);
         this.Omni_DeviceChannelSelectionPolicy = String.Copy(settings.Settings.Omni_DeviceChannelSelectionPolicy);
         this.Omni_DataRate = String.Copy(settings.Settings.Omni_DataRate);
         this.Omni_SyncLife = String.Copy(settings.Settings.Omni_SyncLife);
         this.Pod_TimeSlotPeriod = String.Copy(settings.Settings.Pod_TimeSlotPeriod);
         this.Pod_TimeSlotPerChannel = String.Copy(settings.Settings.Pod_TimeSlotPerChannel);
         this.Pod_MaxReTransmit = String.Copy(settings.Settings.Pod_MaxReTransmit);
         this.Pod_DeviceChannelSelectionPolicy = String.Copy(settings.Settings.Pod_DeviceChannelSelectionPolicy);
         this.Pod_DataRate = String.Copy(settings.Settings.Pod_DataRate);
         this.Pod_SyncLife = String.Copy(settings.Settings.Pod_SyncLife);
      }

      /// <summary>
      /// An empty list gives null, and a one-item list gives its element without reading its
      /// version. Otherwise each element goes through the instance GetVersionAsInt in list order,
      /// so the index that UpdatesDataFile.GetIndexofMax reports points back into data.
      /// </summary>
      internal static BasicRadioSettings GetHighestVersion(List<BasicRadioSettings> data)
      {
         if (data.Count == 0) return null;
         else if (data.Count == 1) return data[0];
         else
         {
            List<int> versions = new List<int>();
            foreach (BasicRadioSettings radio_data in data)
               versions.Add(radio_data.GetVersionAsInt());
            int index = UpdatesDataFile.GetIndexofMax(versions);
            return data[index];
         }
      }

      internal static int GetVersionAsInt(string version)
      {
         if (version == null) return 0;
         else if (version == String.Empty) return 0;
         else
         {
            // RemoveEmptyEntries drops empty pieces, so "1..2.3.4" still counts as four parts.
            string[] strings = version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            if (strings.Length != 4) return 0;
            else return ((int.Parse(strings[0]) & 0xFF) << 24) + ((int.Parse(strings[1]) & 0xFF) << 16) + ((int.Parse(strings[2]) & 0xFF) << 8) + (int.Parse(strings[3]) & 0xFF);
         }
      }

      internal int GetVersionAsInt()
      {
         return RadioSettingsUpdateInfo.GetVersionAsInt(this.Version);
      }
   }

   internal static class FactoryDefaults
   {
      internal static OmniCommon.OmniModeList OmniMode = OmniCommon.OmniModeList.Gamepad;
      internal static string OmniSelection = "1";
      /// <summary>
      /// Under GetVersionAsInt(string) this packs to 0, the same value a missing or malformed
      /// version gets.
      /// </summary>
      internal static string RadioSetting = "0.0.0.0";
   }
}
