/// <summary>
/// Units in which a trial limit is measured; only days exist.
/// </summary>
public enum TrialLimitUnit
{
	Trial_Days
}
