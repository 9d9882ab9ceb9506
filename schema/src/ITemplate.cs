/*
 * Contract for a template: a field list, an IPType string with an integer setter, and two readers
 * of embedded data.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;

namespace schema
{
	public interface ITemplate
	{
		Fields FieldList{get;}
		String IPType{get;set;}
		void SetIPType(int type);
		void ReadEmbeddedXML();

		System.Data.DataTable ReadEmbeddedInfo();
	}
}
