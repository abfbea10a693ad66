/*
 * Holds one radio's alias, ID, two frequencies, per-slot signal readings, firmware text and four
 * two-state settings as a plain mutable record with unchecked get/set properties. Each two-state
 * setting has its own enum numbered 0 and 1, so a raw 0 or 1 can be cast straight to it. The
 * constructor gives every field a starting value, so both strings begin empty rather than null.
 */
using System;

namespace GW_Trbo
{
    public class RDACFields
        {
        /// <summary>
        /// Starts as an empty string, so it reads safely without a null check until a caller
        /// assigns null through the setter.
        /// </summary>
        private string _radioAlias;
        private int _radioID;
        /// <summary>
        /// Unsigned, so it can never hold a negative value; no range or unit is checked here.
        /// </summary>
        private uint _rxFrequency;
        private uint _txFrequency;
        private float _slot1RSSI;
        private float _slot2RSSI;
        private SignalingModes _signalingMode;
        private string _firmwareVersion;
        private EnabledStates _enabled;
        private KnockdownStates _knockdown;
        private LockedStates _locked;
        private RepeatStates _repeatMode;

        /// <summary>
        /// Any integer cast to these enums is accepted by C#, so a value other than 0 or 1 matches
        /// no named member.
        /// </summary>
        public enum SignalingModes
            {
            AnalogOnly = 0,
            DigitalOnly = 1
            }

        public enum EnabledStates
            {
            /// <summary>
            /// Enable is 0, the value an unset field of this enum would hold.
            /// </summary>
            Enable = 0,
            Disable = 1
            }

        public enum KnockdownStates
            {
            Knockdown = 0,
            Repeat = 1
            }

        public enum LockedStates
            {
            Locked = 0,
            Unlocked = 1
            }

        public enum RepeatStates
            {
            NormalRepeat = 0,
            HibernateRepeat = 1
            }

        public string RadioAlias
            {
            get { return _radioAlias; }
            set { _radioAlias = value; }
            }

        public int RadioID
            {
            get { return _radioID; }
            set { _radioID = value; }
            }

        public uint RxFrequency
            {
            get { return _rxFrequency; }
            set { _rxFrequency = value; }
            }

        public uint TxFrequency
            {
            get { return _txFrequency; }
            set { _txFrequency = value; }
            }

        public float Slot1RSSI
            {
            get { return _slot1RSSI; }
            set { _slot1RSSI = value; }
            }

        public float Slot2RSSI
            {
            get { return _slot2RSSI; }
            set { _slot2RSSI = value; }
            }

        public SignalingModes SignalingMode
            {
            get { return _signalingMode; }
            set { _signalingMode = value; }
            }

        public string FirmwareVersion
            {
            get { return _firmwareVersion; }
            set { _firmwareVersion = value; }
            }

        public EnabledStates Enabled
            {
            get { return _enabled; }
            set { _enabled = value; }
            }

        public KnockdownStates Knockdown
            {
            get { return _knockdown; }
            set { _knockdown = value; }
            }

        public LockedStates Locked
            {
            get { return _locked; }
            set { _locked = value; }
            }

        public RepeatStates RepeatMode
            {
            get { return _repeatMode; }
            set { _repeatMode = value; }
            }

        /// <summary>
        /// Disable is the only starting value that differs from its type's zero default.
        /// </summary>
        public RDACFields()
            {
            this._radioAlias = System.String.Empty;
            this._radioID = 0;
            this._rxFrequency = 0;
            this._txFrequency = 0;
            this._slot1RSSI = 0;
            this._slot2RSSI = 0;
            this._signalingMode = SignalingModes.AnalogOnly;
            this._firmwareVersion = System.String.Empty;
            this._enabled = EnabledStates.Disable;
            this._knockdown = KnockdownStates.Knockdown;
            this._locked = LockedStates.Locked;
            this._repeatMode = RepeatStates.NormalRepeat;
            }
        }
    }
