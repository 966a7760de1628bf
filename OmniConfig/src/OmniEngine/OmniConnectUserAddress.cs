/*
 * Stores a user's address as four strings keyed by an address identifier, with ways to clone it or
 * to copy another address into it in place.
 */
using System;

using TelbeRex.models;

using OmniCommon;

namespace OmniEngine
{
   public class OmniConnectUserAddress
   {
      public string UserAddressID;
      public string Country;
      public string State;
      public string Zipcode;

      public OmniConnectUserAddress()
      {
         UserAddressID = String.Empty;
         Country = String.Empty;
         State = String.Empty;
         Zipcode = String.Empty;
      }

      /// <summary>
      /// String.Copy throws on a null field, so the source must have all four fields set.
      /// </summary>
      public OmniConnectUserAddress(OmniConnectUserAddress old_address)
      {
         this.UserAddressID = String.Copy(old_address.UserAddressID);
         this.Country = String.Copy(old_address.Country);
         this.State = String.Copy(old_address.State);
         this.Zipcode = String.Copy(old_address.Zipcode);
      }

      public override string ToString()
      {
         return UserAddressID;
      }

      public OmniConnectUserAddress DeepCopy()
      {
         return new OmniConnectUserAddress(this);
      }

      /// <summary>
      /// Changes this object in place, so anything already holding it sees the new values, unlike
      /// DeepCopy, which returns a separate object.
      /// </summary>
      public void Overwrite(OmniConnectUserAddress address)
      {
         this.UserAddressID = String.Copy(address.UserAddressID);
         this.Country = String.Copy(address.Country);
         this.State = String.Copy(address.State);
         this.Zipcode = String.Copy(address.Zipcode);
      }
   }
}
