/*
 * Carries a connection change as three public fields, which callers set directly without any
 * checks.
 */
using System;

namespace GW_Trbo {
    public class ConnectionUpdateRequest {
        public enum UpdateAction
        {
            /// <summary>
            /// Being zero, Update is the default Action of a new request.
            /// </summary>
            Update=0,
            Delete,
            Add
        };

        public string PreviousName;
        public string Name;
        public UpdateAction Action;

    }
}
