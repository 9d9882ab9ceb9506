/*
 * Builds a file path from the program's startup folder, cut before its last "bin", plus the
 * appSettings value for the given key.
 */
using System;
using System.Windows.Forms;
using System.Configuration;

namespace DataLocation{
	//调用时先提取出当前程序运行目录，然后再去掉bin，找到根目录.再通过提取配置文件中的目录值来定位所需要的文件.
	public class Location
	{
		public Location(){
	}
		public String Path(String strKey){
			  String strDirectory=Application.StartupPath;  //不包含目录符的运行路径
			  String strCfgTxt=System.Configuration.ConfigurationSettings.AppSettings[strKey].ToString();
			  // For example, "C:\App\bin\Debug" becomes "C:\App\", while an index of -1 or 0
			  // leaves the path whole.
			  if (strDirectory.LastIndexOf("bin")>0)
				{strDirectory=strDirectory.Substring(0,strDirectory.LastIndexOf("bin"));}
			  return strDirectory+"\\"+strCfgTxt;
      
		}
	}

}
