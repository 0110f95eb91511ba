/*
 * Plain holder of one account's fields.
 */
using System;

namespace renrirel.Structs
{
	public class AccountInfo
	{
		public string 계좌본아이디 { get; set; }
		public string 계좌번호 { get; set; }
		public string 계좌식별아이디 { get; set; }
		public string 계좌명 { get; set; }
		public string 계좌비밀번호 { get; set; }
		public long 추정자산 { get; set; }
		/// <summary>
		/// Divides 추정자산 by one million, truncating toward zero: 2,500,000 gives 2.
		/// </summary>
		public int AssetKey { get => (int)Math.Truncate((double)추정자산 / 1000000);  }
	}
}
