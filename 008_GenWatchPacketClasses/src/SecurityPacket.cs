/*
 * Carries a security change: an action, the kind of target and the target's name. An optional new
 * password is kept in a SecureString through the Ciphers helpers and only turned back into a
 * string when NewPassword is read.
 */
using System;
using System.Security;
using Genesis;
using GenWatchBase;

namespace GenWatchPacketClasses
{
    public class SecurityPacket : GCPacket
    {
        public enum ActionTargetTypes
        {
            Unknown = 0,
            User = 1,
            Role = 2,
            IdAction = 3
        }

        public enum SecurityActions
        {
            Unknown = 0,
            Add = 1,
            Update = 2,
            Delete = 3,
            Disable = 4,
            UpdateId = 5,
            UpdateTg = 6,
            Enable = 7,
            Revoke = 8
        }

        /// <summary>
        /// Only the field initializers run, so base identity fields keep their defaults and Action
        /// and ActionTargetType are Unknown (0).
        /// </summary>
        public SecurityPacket() { }

        public SecurityPacket(SecurityActions action, ActionTargetTypes actionTargetType, string actionTargetName)
        {
            // ActionTargetName is blanked here and overwritten from the argument below, so its
            // final value is whatever the caller passed, null included.
            this.ActionTargetName = string.Empty;
            this.IdActionString = string.Empty;
            this.newPassword = new SecureString();
            this.Namespace = "GW_Security";
            this.PacketType = "Security Notification";
            this.Source = "GW_Security";
            this.Version = "3.1.3.0";
            this.TimeStamp = DateTime.Now.ToOADate();
            this.Action = action;
            this.ActionTargetType = actionTargetType;
            this.ActionTargetName = actionTargetName;
        }

        public SecurityActions Action;
        public ActionTargetTypes ActionTargetType;
        public string ActionTargetName = string.Empty;
        public string IdActionString = string.Empty;
        private SecureString newPassword = new SecureString();
        public string NewPassword
        {
            get { return Ciphers.DecryptString(this.newPassword); }
            set
            {
                // The old SecureString goes to Ciphers.DestroySecureString before the reference is
                // replaced, so the previous value is not simply abandoned in the field.
                Ciphers.DestroySecureString(this.newPassword);
                this.newPassword = Ciphers.EncryptString(value);
            }
        }
    }
}
