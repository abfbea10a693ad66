namespace DorneFen.CallProcessing
{
	// How an aircall ended, as archived (Aircall.EndReason); set from the DIP end reasons O, F, T and P.
	public enum CallEndTypes
	{
		Operator,
		Feature,
		Timeout,
		PhoneHPD,
	}
}
