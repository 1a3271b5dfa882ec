using System;
using System.Collections;

public class LicenseSettings
{
	//Data Members
	static bool				m_blnLicensed = false;
	static bool				m_blnEvaluationLockEnabled = false;
	static bool				m_blnHardwareLockEnabled = false;
	static bool				m_blnLicenseLockEnabled = false;
	static int				m_intEvaluationTime = 0;
	static int				m_intEvaluationTimeCurrent = 0;
	static TrialLimitUnit	m_eEvaluationType = TrialLimitUnit.Trial_Days;
	static DateTime			m_dtLicenseExpirationDate = System.DateTime.Now;
	static SortedList		m_slKeyValueList = new SortedList();

	//properties providing access to the data members
	//
	public static bool Licensed
	{
		set	{ m_blnLicensed = value; }
		get	{ return m_blnLicensed; }
	}

	public static bool Evaluation_Lock_Enabled
	{
		set	{ m_blnEvaluationLockEnabled = value; }
		get	{ return m_blnEvaluationLockEnabled; }
	}

	public static bool Hardware_Lock_Enabled
	{
		set { m_blnHardwareLockEnabled = value; }
		get { return m_blnHardwareLockEnabled; }
	}

	public static bool License_Lock_Enabled
	{
		set { m_blnLicenseLockEnabled = value; }
		get { return m_blnLicenseLockEnabled; }
	}

	public static int Evaluation_Time
	{
		set	{ m_intEvaluationTime = value; }
		get	{ return m_intEvaluationTime; }
	}

	public static int Evaluation_Time_Current
	{
		set { m_intEvaluationTimeCurrent = value; }
		get { return m_intEvaluationTimeCurrent; }
	}

	public static TrialLimitUnit Evaluation_Type
	{
		set	{ m_eEvaluationType = value; }
		get	{ return m_eEvaluationType; }
	}

	public static DateTime License_Expiration_Date
	{
		set	{ m_dtLicenseExpirationDate = value; }
		get	{ return m_dtLicenseExpirationDate; }
	}

	public static SortedList KeyValueList
	{
		set	{ m_slKeyValueList = value; }
		get	{ return m_slKeyValueList; }
	}

	// Constructors
	private LicenseSettings ()
	{
	}
}
