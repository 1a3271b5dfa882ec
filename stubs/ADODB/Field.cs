// Replacement of the ADODB interop assembly (Microsoft ActiveX Data Objects) for the members that
// 012's Util calls: a record field's value and data type, with the ADO type codes it compares.
// Own code; a data source implements Field.
namespace ADODB
{
	public enum DataTypeEnum
	{
		adSmallInt = 2,
		adInteger = 3,
		adSingle = 4,
		adDouble = 5,
		adCurrency = 6,
		adDate = 7,
		adBoolean = 11,
		adChar = 129,
		adVarChar = 200
	}

	public interface Field
	{
		object Value { get; }
		DataTypeEnum Type { get; }
	}
}
