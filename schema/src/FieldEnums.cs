/*
 * Value sets for a field's state and its data type.
 */
namespace schema
{
	public enum FieldState{Added = 1,Edited = 2}
	public enum FieldType{NONE = 0, STRING = 1,DATE = 2, INT = 3, DECIMAL =4,IMAGE =5, BOOLEAN =6,BYTE = 7}
	
}
