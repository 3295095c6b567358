using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace ElviMex.Utils
{
	public class RegEdit
	{
//================================================================================================================================
#region Constantes
		//Clef inconnue
		private const string STR_KEY_UNKNOWN          = "Key unknown";
		//Chemin primaire des clefs
		private const string STR_PRIMARY_KEY       = @"Software\QuareVan\";
		//Erreur de clef non trouvée
		private const string STR_ERR_NOT_FOUND_MSG   = "Un paramètre n'est pas défini en base de registre. Une valeur par défaut lui sera affectée...";
		private const string STR_ERR_NOT_FOUND_TITLE = "Paramètre introuvable en base de registre";
		//Erreur clef inexistante
		private const string STR_ERR_KEY_MSG         = "Erreur interne à la classe RegEdit :\nEnumération de clef inexistante";
		//Erreur de type
		private const string STR_ERR_TYPE_MSG        = "Erreur interne à la classe RegEdit :\nLe Type demandé ne correspond pas au Type de la clef";
		//Erreur générique
		private const string STR_ERR_TITLE           = "Oups...";
		//Erreur base de registre
		private const string STR_ERR_LOW_LVL         = "Erreur de lecture dans la base de registre !";
		//Clef secrète pour l'encodage
		private const string STR_SECRET_KEY          = "ChangeMe";
#endregion
//================================================================================================================================

//================================================================================================================================
#region Variables membres
		private List<RegData> _ListRegData;

		//Nom de la Clef principale
		private string _strAppNameKey;

		private string _strPrimaryKey;
#endregion
//================================================================================================================================

		public RegEdit(string strAppProductName)
			: this(strAppProductName, STR_PRIMARY_KEY)
		{            
		}

		public RegEdit(string strAppProductName, string strPrimaryKey)
		{
			_ListRegData = new List<RegData>();

			_strPrimaryKey = strPrimaryKey;

			_strAppNameKey = strAppProductName + "\\";
		}

//================================================================================================================================
#region Accesseurs / mutateurs
		public string AppNameKey
		{
			get { return _strAppNameKey; }
			set { _strAppNameKey = value; }
		}
#endregion
//================================================================================================================================

//================================================================================================================================
#region Fonctions privées
		private RegData GetRegData(Enum regKey)
		{
			bool bFind = false;
			int iRegDataIndex = 0;
			while (iRegDataIndex < _ListRegData.Count && !bFind)
			{
				if (Equals(_ListRegData[iRegDataIndex].pKeyID, regKey))
				{
					bFind = true;
				}
				else
				{
					iRegDataIndex++;
				}
			}

			if (bFind)
			{
				return _ListRegData[iRegDataIndex];
			}
			else
			{
				return null;
			}
		}

		private void SplitPathKey(string strPathKey, out string strPath, out string strNameKey)
		{
			int iBackslash = strPathKey.LastIndexOf('\\');
			if (iBackslash == -1)
			{
				//Pas de slash --> la clef est la racine du path
				strPath    = "";
				strNameKey = strPathKey;
			}
			else
			{
				//Il y a un backslash --> séparation du chemin et du nom de la clef
				strPath    = strPathKey.Substring(0, iBackslash);
				strNameKey = strPathKey.Substring(iBackslash + 1);
			}
		}

		private string ConvertBoolToStr(bool bValue)
		{
			string strRes;
			if (bValue) strRes = "True";
			else if (!bValue) strRes = "False";
			else strRes = "Unknown";
			return strRes;
		}

		/*********************************************************************
		* Fonction de lecture d'une valeur dans la base de registre
		* Retour : true si la valeur a été trouvée, false sinon
		*/
		private bool ReadValue(string strPathKey, out object objValue)
		{
			bool bRetour;

			//Split de la string
			string strPath;
			string strNameKey;
			SplitPathKey(strPathKey, out strPath, out strNameKey);

			RegistryKey regCurrentUser = Registry.CurrentUser;
			RegistryKey regKey = regCurrentUser.OpenSubKey(_strPrimaryKey + _strAppNameKey + strPath, true);

			if (regKey == null)
			{
				//Clef non trouvé
				bRetour = false;
				objValue = null;
			}
			else
			{
				//Ouverture de la clef ok --> Lecture de la valeur
				objValue = regKey.GetValue(strNameKey);
				if (objValue == null)
					bRetour = false;
				else
					bRetour = true;
				regKey.Close();
			}

			regCurrentUser.Close();
		
			return bRetour;
		}

		/*********************************************************************
		* Fonction d'écriture d'une valeur dans la base de registre
		*/
		private void WriteValue(string strPathKey, object objValue)
		{
			//Split de la string
			string strPath;
			string strNameKey;
			SplitPathKey(strPathKey, out strPath, out strNameKey);

			RegistryKey regCurrentUser = Registry.CurrentUser;
			RegistryKey regKey       = regCurrentUser.OpenSubKey(_strPrimaryKey + _strAppNameKey + strPath, true);

			if (regKey == null)
			{
				regCurrentUser.CreateSubKey(_strPrimaryKey + _strAppNameKey + strPath);
				regKey = regCurrentUser.OpenSubKey(_strPrimaryKey + _strAppNameKey + strPath, true);
			}
			//Ouverture de la clef ok --> Ecriture de la valeur
			regKey.SetValue(strNameKey, objValue);

			regCurrentUser.Close();
		}

		/*********************************************************************
		* Fonction qui traite les conversions bool / Int64 / Double pour répondre aux attentes du programme
		* Une chaine "true" (quelle que soit la casse) est convertie en true, toute autre en false
		* Ce cas est pour rester compatible avec les anciennes versions faites en VB6...
		*/
		private void ManageSpecialConversion(Type type, ref object objValue)
		{
			//Pour les Bool la chaine "true" est converti en "True" par le convert
			if (type == typeof(bool))
			{
				if (string.Compare((string)objValue, "true", true) == 0)
					objValue = true;
				else
					objValue = false;
			}
			//Pour les Int64
			if (type == typeof(Int64))
			{
				objValue = Convert.ToInt64(objValue);
			}
			//Pour les Double (gardés en texte dans la base de registre)
			if (type == typeof(double))
			{
				objValue = Convert.ToDouble(objValue);
			}
		}
#endregion
//================================================================================================================================

//================================================================================================================================
#region Encodage RegEditTool
		public static string EncodeValue(string strValue)
		{
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			des.Key = Encoding.ASCII.GetBytes(STR_SECRET_KEY);
			des.IV = Encoding.ASCII.GetBytes(STR_SECRET_KEY);

			MemoryStream mStream = new MemoryStream();
			CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(), CryptoStreamMode.Write);
			StreamWriter sw = new StreamWriter(cStream);
			sw.WriteLine(strValue);
			sw.Close();
			cStream.Close();

			byte[] buffer = mStream.ToArray();
			mStream.Close();

			return Encoding.BigEndianUnicode.GetString(buffer);
		}

		public static string DecodeValue(string strCryptedValue)
		{
			byte[] buffer = Encoding.BigEndianUnicode.GetBytes(strCryptedValue);
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			des.Key = Encoding.ASCII.GetBytes(STR_SECRET_KEY);
			des.IV = Encoding.ASCII.GetBytes(STR_SECRET_KEY);
			MemoryStream mStream = new MemoryStream(buffer);
			CryptoStream cStream = new CryptoStream(mStream, des.CreateDecryptor(), CryptoStreamMode.Read);

			StreamReader sr = new StreamReader(cStream);
			string strRes = sr.ReadLine();
			sr.Close();
			cStream.Close();
			mStream.Close();
			return strRes;
		}

		public static List<string> GetQuareVanKeys()
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(STR_PRIMARY_KEY, true);
			string[] strKeys = key == null ? new string[0] : key.GetSubKeyNames();
			List<string> RetourKeys = new List<string>();

			foreach (string strSubKey in strKeys)
			{
				RetourKeys.Add(strSubKey);
			}

			return RetourKeys;
		}
#endregion
//================================================================================================================================

		protected void AddRegData(Enum regKey, string strKeyPath, object objDefValue, bool bShowMsg)
		{
			RegData data = new RegData(regKey, strKeyPath, objDefValue, bShowMsg);
			//Ajout du RegData à la collection
			_ListRegData.Add(data);
		}

		protected void AddRegData(Enum regKey, string strKeyPath, object objDefValue)
		{
			AddRegData(regKey, strKeyPath, objDefValue, false);
		}

		protected void AddRegData(Enum regKey, object objDefValue)
		{
			string strKeyPath = Enum.GetName(regKey.GetType(), regKey);
			AddRegData(regKey, strKeyPath, objDefValue, false);
		}

		/*********************************************************************
		* Fonction de récupération d'une valeur dans la base de registre,
		* ou de sa valeur par défaut définie dans la collection de RegData
		*/
		protected bool GetKeyValue(Enum key, out object objValue, Type ValueType)
		{
			objValue = null;

			bool bRet;

			//Recherche de la Key dans la collection
			RegData pRD = GetRegData(key);
			if (pRD != null)
			{
				//Vérification que le type demandé est le bon...
				if (ValueType == pRD.pValueType)
				{
					if (ReadValue(pRD.pKeyPath, out objValue))
					{
						bRet = true;
					}
					else
					{
						//La clef n'a pas été trouvée en base de registre on prend la valeur par défaut
						objValue = pRD.pDefValue;
						bRet     = false;

						//Pour les Int32 / Int64
						string strMsgKey;
						if (pRD.pValueTypeCode == TypeCode.Int32 || pRD.pValueTypeCode == TypeCode.Int64)
						{
							Int64 iDefValue;
							if (pRD.pValueTypeCode == TypeCode.Int32)
								iDefValue = (Int32) pRD.pDefValue;
							else
								iDefValue = (Int64) pRD.pDefValue;
							strMsgKey = STR_ERR_NOT_FOUND_MSG + "\n\n" +
								"Nom : " + pRD.pKeyPath + "\n" +
								"Valeur : " + iDefValue;
						}
						else if (pRD.pValueTypeCode == TypeCode.String)
						{
							string strDefValue = (string) pRD.pDefValue;
							strMsgKey = STR_ERR_NOT_FOUND_MSG + "\n\n" +
								"Nom : " + pRD.pKeyPath + "\n" +
								"Valeur : " + strDefValue;
						}
						else if (pRD.pValueTypeCode == TypeCode.Boolean)
						{
							string strDefValue = ConvertBoolToStr((bool) pRD.pDefValue);
							strMsgKey = STR_ERR_NOT_FOUND_MSG + "\n\n" +
								"Nom : " + pRD.pKeyPath + "\n" +
								"Valeur : " + strDefValue;
							objValue = strDefValue;
						}
						else
						{
							strMsgKey = STR_ERR_NOT_FOUND_MSG + "\n\n" +
								"Nom : " + pRD.pKeyPath + "\n" +
								"Erreur de type...";
						}

						if (pRD.pShowMsg)
						{
							MessageBox.Show(strMsgKey, STR_ERR_NOT_FOUND_TITLE,
											MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}

				}
				else
				{
					//Les Type sont différents... Erreur
					bRet = false;
					MessageBox.Show(STR_ERR_TYPE_MSG, STR_ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				//Clef introuvable dans la collection
				MessageBox.Show(STR_ERR_KEY_MSG, STR_ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				bRet = false;
			}
			return bRet;
		}

		public bool GetKeyValueAndSetUI(Enum key, TextBox textBx)
		{
			string strText;
			bool bRes = GetKeyValue<string>(key, out strText);
			textBx.Text = strText;
			return bRes;
		}

		public bool GetKeyValueAndSetUI(Enum key, CheckBox chkBx)
		{
			bool bChecked;
			bool bRes = GetKeyValue<bool>(key, out bChecked);
			chkBx.Checked = bChecked;
			return bRes;
		}

		/* Fonction de récupération d'une valeur dans la BdR au squelette Template */
		public T GetKeyValue<T>(Enum key)
		{
			object objValue;
			GetKeyValue(key, out objValue, typeof(T));

			ManageSpecialConversion(typeof(T), ref objValue);
			return (T)objValue;
		}

		/* Fonction de récupération d'une valeur dans la BdR au squelette Template avec Out */
		public bool GetKeyValue<T>(Enum key, out T value)
		{
			value = default(T);
			object objValue;
			bool res = GetKeyValue(key, out objValue, typeof(T));

			if (objValue != null)
			{
				ManageSpecialConversion(typeof(T), ref objValue);
				value = (T)objValue;
			}

			return res;
		}

		public bool SetKeyValue(Enum key, object objValue)
		{
			bool bRet;

			RegData pRD = GetRegData(key);

			//Recherche de la Key dans la collection
			if (pRD != null)
			{
				//Vérification que le type demandé est le bon...
				if (objValue.GetType() == pRD.pValueType)
				{
					WriteValue(pRD.pKeyPath, objValue);
					bRet = true;
				}
				else
				{
					//Les Type sont différents... Erreur
					bRet = false;
					MessageBox.Show(STR_ERR_TYPE_MSG, STR_ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				//Clef introuvable dans la collection
				MessageBox.Show(STR_ERR_KEY_MSG, STR_ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				bRet = false;
			}
			return bRet;
		}
	}
}
