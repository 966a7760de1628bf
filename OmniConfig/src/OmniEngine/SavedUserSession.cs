/*
 * Keeps a recorded session as plain fields plus a header stored as a list of key/value entries, so
 * it can be cloned and later turned into a UserSession and a dictionary keyed by HeaderFields.
 * FakeDictionaryEntry is the list element and pairs one HeaderFields key with one string value.
 */
using System;
using System.Collections.Generic;
using TelbeRex.models;
using TelbeRex.rest;

namespace OmniEngine
{
   public class SavedUserSession
   {
      public double Calories;
      public string Created;
      public double DistanceMiles;
      public int DurationSeconds;
      public int Steps;
      public string UserID;
      public List<FakeDictionaryEntry> Header;

      public SavedUserSession()
      {
         Calories = 0.0;
         Created = string.Empty;
         DistanceMiles = 0.0;
         DurationSeconds = 0;
         Steps = 0;
         UserID = string.Empty;
         Header = null;
      }

      /// <summary>
      /// Created and UserID go through String.Copy and must not be null. A null Header stays null,
      /// while a present one is rebuilt entry by entry, so the copy shares no entry objects with
      /// the original.
      /// </summary>
      public SavedUserSession(SavedUserSession old_session)
      {
         this.Calories = old_session.Calories;
         this.Created = String.Copy(old_session.Created);
         this.DistanceMiles = old_session.DistanceMiles;
         this.DurationSeconds = old_session.DurationSeconds;
         this.Steps = old_session.Steps;
         this.UserID = String.Copy(old_session.UserID);
         if (old_session.Header == null)
            this.Header = null;
         else
         {
            this.Header = new List<FakeDictionaryEntry>();
            foreach (FakeDictionaryEntry entry in old_session.Header)
               this.Header.Add(entry.DeepCopy());
         }
      }

      public override string ToString()
      {
         return "Steps: " + Steps;
      }

      public SavedUserSession DeepCopy()
      {
         return new SavedUserSession(this);
      }

      /// <summary>
      /// Only the numeric fields, Created and UserID are carried over. Header is not part of the
      /// result and is read separately through GetHeader.
      /// </summary>
      public UserSession GetOnlineSession()
      {
         return new UserSession()
         {
            calories = this.Calories,
            created = this.Created,
            distance = this.DistanceMiles,
            durationSec = this.DurationSeconds,
            steps = this.Steps,
            userId = this.UserID
         };
      }

      /// <summary>
      /// Null Header gives null and an empty list gives an empty dictionary. Two entries with the
      /// same Field1 make Dictionary.Add throw ArgumentException.
      /// </summary>
      public Dictionary<HeaderFields, string> GetHeader()
      {
         if (Header == null)
            return null;
         else
         {
            Dictionary<HeaderFields, string> ret_dict = new Dictionary<HeaderFields, string>();
            foreach (FakeDictionaryEntry entry in this.Header)
               ret_dict.Add(entry.Field1, entry.Field2);
            return ret_dict;
         }
      }



   }

   public class FakeDictionaryEntry
   {
      public HeaderFields Field1;
      public string Field2;

      /// <summary>
      /// MAC is only the starting key. Code that fills the entry sets Field1.
      /// </summary>
      public FakeDictionaryEntry()
      {
         Field1 = HeaderFields.MAC;
         Field2 = string.Empty;
      }

      /// <summary>
      /// Field2 is assigned directly without String.Copy, so a null value is carried over instead
      /// of throwing.
      /// </summary>
      public FakeDictionaryEntry(FakeDictionaryEntry old_entry)
      {
         this.Field1 = old_entry.Field1;
         this.Field2 = old_entry.Field2;
      }

      public override string ToString()
      {
         return this.Field1 + "," + this.Field2;
      }

      public FakeDictionaryEntry DeepCopy()
      {
         return new FakeDictionaryEntry(this);
      }
   }
}
