/*
 * Static entry points that pass the ImageEn constant to ImgEnCom.KeyManager and check that a
 * caller-supplied GUID equals Constant.SPDFDLLValidGuid.
 */
using System;

namespace ImageProcess
{
	/// <summary>
	/// 相关version键值计算算法
	/// </summary>
	public sealed class KeyManager
	{
		/// <summary>
		/// 获取ImageEn相关version键值
		/// </summary>
		/// <returns>version键值</returns>
		public static string[] GetImageProcessX()
		{
			return GetImageProcessXEx();
		}

		/// <summary>
		/// 验证SPDF三合一组建的GUID
		/// </summary>
		public static void ValidSPDFGUID(string SPDFGUID)
		{
			ValidSPDFGUIDEx(SPDFGUID);
		}

		private static string[] GetImageProcessXEx()
		{
            return ImgEnCom.KeyManager.GetImageProcessX(Constant.IMAGEENValidGuid);
		}

		private static void ValidSPDFGUIDEx(string SPDFGUID)
		{
			// The comparison is exact and case-sensitive, and any other value, null included,
			// throws.
			if (SPDFGUID != Constant.SPDFDLLValidGuid)
			{
			    throw new System.Exception("SPDF本组件只供本程序调用(错误代码:345485234234834738)!");
			}
		}
	}
}
