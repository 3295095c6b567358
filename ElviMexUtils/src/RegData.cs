/*
 * Describes one registry setting: an enum identifier, a key path, a default value and whether a
 * missing value should be announced, with the value type and its TypeCode worked out once from the
 * default.
 */
using System;

namespace ElviMex.Utils
{
	public class RegData
	{
		private Enum m_eRegKey;
		private string m_strKeyPath;
		private object m_objDefValue;
		private Type m_TypeValue;
		private TypeCode m_TypeCodeValue;
		private bool m_bShowMsg;

		public RegData(Enum regKey, string strKeypath, object objDefValue, bool bShowMsg)
		{
			m_eRegKey = regKey;
			m_strKeyPath = strKeypath;
			m_objDefValue = objDefValue;
			// The default must be non-null, because its runtime type becomes the only type later
			// reads and writes accept.
			m_TypeValue = objDefValue.GetType();
			m_TypeCodeValue = Type.GetTypeCode(m_TypeValue);
			m_bShowMsg = bShowMsg;
		}

		public Enum pKeyID
		{
			get { return m_eRegKey; }
		}

		public string pKeyPath
		{
			get { return m_strKeyPath; }
		}

		public object pDefValue
		{
			get { return m_objDefValue; }
		}

		public Type pValueType
		{
			get { return m_TypeValue; }
		}

		public TypeCode pValueTypeCode
		{
			get { return m_TypeCodeValue; }
		}

		public bool pShowMsg
		{
			get { return m_bShowMsg; }
		}
	}
}
