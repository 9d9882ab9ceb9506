namespace TTLT55.Utils
{
	/// <summary>
	/// The value a form hands back to its caller through FormEventArgs.
	/// </summary>
	public class Parameter
	{
		private object m_objPara;

		public void SetPara(object para)
		{
			m_objPara = para;
		}

		public object GetPara()
		{
			return m_objPara;
		}
	}
}
