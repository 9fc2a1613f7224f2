using System;

namespace CW_Decoder
{
	/// <summary>
	/// Pairs a decoded value with a flag saying whether the beacon carried it; the value is boxed
	/// as object, so callers cast it back.
	/// </summary>
	public struct StatusTable
	{
		private bool m_ValidFlag;
		private object m_Value;
		
		/// <summary>
		/// 値の送信の有無
		/// </summary>
		public bool Flag
		{
			get
			{
				return m_ValidFlag;
			}
			set
			{
				m_ValidFlag = value;
			}
		}
		/// <summary>
		/// 値
		/// </summary>
		public object Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="Value_">値</param>
		/// <param name="flag_">ブールフラグ（値の送信の有無）</param>
		public StatusTable(Object Value_, bool flag_)
		{
			m_Value = Value_;
			m_ValidFlag = flag_;
		}
	}
}
