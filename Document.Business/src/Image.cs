using System;
using schema;


namespace Document.Business
{
    /// <summary>
    /// class lưu thông tin về logo của hệ thống
    /// </summary>
    public class Image
    {
        private Fields _oFields;

        /// <summary>
        /// danh sách các đối tượng schema.Field
        /// </summary>
        public Fields Fields
        {
            get { return _oFields; }
        }

        public Image()
        {
            _oFields = new Fields();
        }
        public void AddField(Field iField)
        {
            _oFields.Add(iField);
        }
        /// <summary>
        /// This replaces any fields added earlier through AddField. It keeps only logo fields, and
        /// a field that repeats the same name, table and index is kept once, at its first
        /// occurrence.
        /// </summary>
        public void GetImages(BiblioData oBiblioData)
        {
            _oFields = new Fields();
            for (int i = 0; i <= oBiblioData.Fields.Count - 1; i++)
            {
                Field iField = oBiblioData.Fields.GetField(i);
                if (iField.Type == FieldType.IMAGE && !_oFields.Contains(iField.Name, iField.TableName, iField.Index))
                {
                    _oFields.Add(iField);
                }
            }
        }
    }
}
