using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Xml;
using ElviMex.Utils;

namespace LibDccDomain
{
    
    /// <summary>
    /// DAL component to load all decoders from Jmri decoder file
    /// </summary>
    public class DALJmriDccDecoder
    {
        private string _strDecodersFolderPath;
        private List<DALDccDecoderJmriLoadingError> _listLoadingErrorStack;
        private Dictionary<string, string> _dicFunctionLabel;

        private IProgressBar _progBar;

        // Set from another thread by StopLoadingFile.
        private volatile bool _bStopLoading;

        #region XML Constants

        private const string XML_NODE_ROOT_DECOD_CONFIG = "decoder-config";
        private const string XML_NODE_ROOT_DECOD = "decoder";
        private const string XML_NODE_DECODER = "decoder-config/decoder";
        private const string XML_NODE_VERSION = "version";
        private const string XML_ATT_AUTHOR = "Author";
        private const string XML_ATT_LASTUPDATED = "lastUpdated";
        private const string XML_ATT_VERISON = "version";
        private const string XML_NODE_FAMILY = "family";
        private const string XML_ATT_NAME = "name";
        private const string XML_ATT_MFG = "mfg";
        private const string XML_NODE_MODEL = "model";
        private const string XML_ATT_MODEL = "model";
        private const string XML_ATT_LOW_VERSION_ID = "lowVersionID";
        private const string XML_ATT_HIGH_VERSION_ID = "highVersionID";
        private const string XML_ATT_NUM_OUTS = "numOuts";
        private const string XML_ATT_NUM_FNS = "numFns";
        private const string XML_NODE_OUTPUT = "output";
        private const string XML_ATT_MAX_CURRENT = "maxcurrent";    // No "m"itialy in JMRI files....
        private const string XML_NODE_VARIABLES = "variables";
        private const string XML_NODE_VARIABLE = "variable";
        private const string XML_NODE_INDEXED_VARIABLE = "ivariable";
        private const string XML_ATT_CV = "CV";
        private const string XML_ATT_LABEL = "label";
        private const string XML_ATT_ITEM = "item";
        private const string XML_ATT_VALUE_DEF = "default";
        private const string XML_ATT_MIN_OUT = "minOut";
        private const string XML_NODE_DECVAL = "decVal";
        private const string XML_ATT_VALUE_MIN = "min";
        private const string XML_ATT_VALUE_MAX = "max";
        private const string XML_ATT_MASK = "mask";
        private const string XML_NODE_SPEEDTABLE = "speedTableVal";
        // Factory reset nodes
        private const string XML_NODE_RESETS = "resets";
        private const string XML_NODE_FACT_RESET = "factReset";
        private const string XML_ATT_RESET_CV = "CV";
        private const string XML_ATT_RESET_DEF = "default";
        private const string XML_ATT_RESET_LABEL = "label";
        #endregion

        #region public methods

        /// <summary>
        /// Create the loader for the decoder files of a folder
        /// </summary>
        /// <param name="decoderFolderPath">Folder where the decoder files are stored</param>
        /// <param name="progBarUsed">Progress bar updated while loading, or null</param>
        public DALJmriDccDecoder(string decoderFolderPath, IProgressBar progBarUsed)
        {
            _strDecodersFolderPath = decoderFolderPath;
            _listLoadingErrorStack = new List<DALDccDecoderJmriLoadingError>();
            _progBar = progBarUsed;
            _dicFunctionLabel = new Dictionary<string, string>();
            // Direction suffixes found in a function word are replaced by these French texts. The
            // order of replacement is the dictionary enumeration order.
            _dicFunctionLabel.Add("(f)", " en avant");
            _dicFunctionLabel.Add("(r)", " en arrière");
            _dicFunctionLabel.Add("(forward)", " en avant");
            _dicFunctionLabel.Add("(rearward)", " en arrière");
        }

        /// <summary>
        /// Save decoder data into an xml file
        /// </summary>
        /// <param name="strFilePath">Path of the file to be saved</param>
        /// <param name="jmriDecoder">Decoders data to save</param>
        /// <param name="strAuthor">Author's name</param>
        /// <param name="modelVersionID">Version ID of this model</param>
        /// <param name="speedTableFirstCV">Value of Jmri decoder data "FirstCvForSpeedTable" or null if no</param>
        public void SaveFile(string strFilePath, JmriDccDecoder jmriDecoder, string strAuthor, int? modelVersionID, int? speedTableFirstCV)
        {
            // Sorts the caller's list in place before writing, so the decoder passed in is
            // changed.
            jmriDecoder.ListVariablesCV.Sort(new JmriVariableComparer());

            XmlTextWriter writer = new XmlTextWriter(strFilePath, System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteComment("Written by JmriDecoderBuilder. Jean Martin. No copyright 2013 ;)");
            writer.WriteComment("===================================================================");
            writer.WriteComment("This file is built WITHOUT ANY WARRANTY ! It complies with the Dcc Center");
            writer.WriteComment("and SHOULD complies with JMRI too.");

            writer.WriteStartElement(XML_NODE_ROOT_DECOD_CONFIG);
            writer.WriteStartElement(XML_NODE_VERSION);
            writer.WriteAttributeString(XML_ATT_AUTHOR, strAuthor);
            writer.WriteAttributeString(XML_ATT_VERISON, "1");
            // lastUpdated is today's date as yyyyMMdd, for example 20240105.
            writer.WriteAttributeString(XML_ATT_LASTUPDATED, String.Format("{0:yyyyMMdd}", DateTime.Today));
            writer.WriteEndElement();

            writer.WriteStartElement(XML_NODE_ROOT_DECOD);
            writer.WriteStartElement(XML_NODE_FAMILY);
            writer.WriteAttributeString(XML_ATT_NAME, jmriDecoder.Family);
            writer.WriteAttributeString(XML_ATT_MFG, jmriDecoder.Manufacturer);
            // On the family, where LoadFile reads it.
            if (modelVersionID.HasValue)
                writer.WriteAttributeString(XML_ATT_LOW_VERSION_ID, modelVersionID.Value.ToString());

            writer.WriteStartElement(XML_ATT_MODEL);    // model
            // Only the first model is written. An empty ListModels throws.
            writer.WriteAttributeString(XML_ATT_MODEL, jmriDecoder.ListModels[0].Name);
            if (jmriDecoder.ListModels[0].ListOutput != null)
                writer.WriteAttributeString(XML_ATT_NUM_OUTS, jmriDecoder.ListModels[0].ListOutput.Count.ToString());
            writer.WriteAttributeString(XML_ATT_NUM_FNS, jmriDecoder.ListModels[0].NumberOfFunctions.ToString());
            // ListOutput is checked for null above but iterated here without a check, so a null
            // list throws at this point.
            foreach (JmriOutput jmriOutput in jmriDecoder.ListModels[0].ListOutput)
            {
                writer.WriteStartElement("output");
                writer.WriteAttributeString(XML_ATT_NAME, jmriOutput.Name);
                writer.WriteAttributeString(XML_ATT_LABEL, jmriOutput.Label);
                // The attribute name is "maxcurrent", the same one LoadFile reads, so outputs
                // round-trip.
                writer.WriteAttributeString(XML_ATT_MAX_CURRENT, jmriOutput.MaxCurrent);
                writer.WriteEndElement();   // output
            }
            writer.WriteEndElement();   // model
            writer.WriteEndElement();   // family

            writer.WriteStartElement(XML_NODE_VARIABLES);   // variables
            foreach (JmriVariable jmriVariable in jmriDecoder.ListVariablesCV)
            {
                writer.WriteStartElement(XML_NODE_VARIABLE);
                writer.WriteAttributeString(XML_ATT_LABEL, jmriVariable.Label);
                writer.WriteAttributeString(XML_ATT_CV, jmriVariable.CV.ToString());
                WriteMaskAttribute(ref writer, jmriVariable.BitUsed);
                // -1 means "not set" for default, minOut, min and max, so these attributes are
                // omitted. The load side stores default 0 when absent, so a save after a load
                // writes default="0".
                if (jmriVariable.DefaultValue != -1)
                    writer.WriteAttributeString(XML_ATT_VALUE_DEF, jmriVariable.DefaultValue.ToString());
                if (jmriVariable.DecoderOutput != -1)
                    writer.WriteAttributeString(XML_ATT_MIN_OUT, jmriVariable.DecoderOutput.ToString());
                if (jmriVariable.MinimumValue != -1 || jmriVariable.MaximumValue != -1)
                {
                    writer.WriteStartElement(XML_NODE_DECVAL);
                    if (jmriVariable.MinimumValue != -1)
                        writer.WriteAttributeString(XML_ATT_VALUE_MIN, jmriVariable.MinimumValue.ToString());
                    if (jmriVariable.MaximumValue != -1)
                        writer.WriteAttributeString(XML_ATT_VALUE_MAX, jmriVariable.MaximumValue.ToString());
                    writer.WriteEndElement();   // decVal
                }
                // An empty speedTableVal element marks the variable whose CV starts the speed
                // table. LoadFile finds it through "variable/speedTableVal".
                if (speedTableFirstCV.HasValue && jmriVariable.CV == speedTableFirstCV.Value)
                {
                    writer.WriteStartElement(XML_NODE_SPEEDTABLE);
                    writer.WriteEndElement();   // speedTableVal
                }

                writer.WriteEndElement();   // variable
            }
            writer.WriteEndElement();   // variables

            // Factory reset if needed
            if (jmriDecoder.ListFactoryResets.Count != 0)
            {
                writer.WriteStartElement(XML_NODE_RESETS);
                writer.WriteStartElement(XML_NODE_FACT_RESET);
                writer.WriteAttributeString(XML_ATT_RESET_LABEL, jmriDecoder.ListFactoryResets[0].Label);
                writer.WriteAttributeString(XML_ATT_RESET_CV, jmriDecoder.ListFactoryResets[0].DccAction.CvAddress.ToString());
                writer.WriteAttributeString(XML_ATT_RESET_DEF, jmriDecoder.ListFactoryResets[0].DccAction.CvValue.ToString());
                writer.WriteEndElement();   // factReset
                writer.WriteEndElement();   // resets
            }

            writer.WriteEndElement();   // decoder
            writer.WriteEndElement();   // decoder-config
            writer.Close();
        }

        /// <summary>
        /// Load a Jmri decoder file
        /// </summary>
        /// <param name="strFilePath">Path where the decoder file is stored</param>
        /// <returns>The decoder, or null if the file has a problem.</returns>
        public JmriDccDecoder LoadFile(string strFilePath)
        {
            JmriDccDecoder newDccDecoder = new JmriDccDecoder();
            newDccDecoder.FilePath = strFilePath;
            XmlDocument xmlDoc;
            XmlNode xmlDecoder, xmlFamily, xmlVar, xmlResets;

            #region File opening and xml node opening
            try
            {
                xmlDoc = new XmlDocument();
                // A null resolver means external entities and the DTD are not fetched during Load.
                xmlDoc.XmlResolver = null;  // No check with DTD
                xmlDoc.Load(strFilePath);
            }
            catch (Exception e)
            {
                AddErrorStackNotValidFile(strFilePath, e.Message);
                return null;
            }

            XmlNode xmlVersion = xmlDoc.SelectSingleNode("decoder-config/version");
            if (xmlVersion != null)
            {
                newDccDecoder.Author = GetAttributeSafely(xmlVersion, XML_ATT_AUTHOR);
            }


            xmlDecoder = xmlDoc.SelectSingleNode(XML_NODE_DECODER);
            // A file with no decoder-config/decoder is reported as an ignored file with Warning
            // status, not as an error.
            if (xmlDecoder == null)
            {
                DALDccDecoderJmriLoadingError treeNode = new DALDccDecoderJmriLoadingError(String.Format(Properties.Resources.dalDecoderJmriIgnoredFile, Path.GetFileName(strFilePath)));
                treeNode.Status = TreeViewReportStatus.Warning;
                this._listLoadingErrorStack.Add(treeNode);
                return null;
            }
            xmlFamily = xmlDecoder.SelectSingleNode(XML_NODE_FAMILY);
            if (xmlFamily == null)
            {
                AddErrorStackNotValidFile(strFilePath, String.Format(Properties.Resources.dalDecoderJmriXmlNodeNotFound, XML_NODE_FAMILY));
                return null;
            }
            #endregion

            #region family
            newDccDecoder.Family = GetAttributeSafely(xmlFamily, XML_ATT_NAME);
            newDccDecoder.Manufacturer = GetAttributeSafely(xmlFamily, XML_ATT_MFG);
            // -9999 and 9999 are sentinels for a missing low or high version ID.
            newDccDecoder.VersionLowID = GetAttributeSafelyInt(xmlFamily, XML_ATT_LOW_VERSION_ID, -9999, strFilePath);
            newDccDecoder.VersionHighID = GetAttributeSafelyInt(xmlFamily, XML_ATT_HIGH_VERSION_ID, 9999, strFilePath);
            // Special cases : No VersionLowID or HighID defined only in xml file
            if (newDccDecoder.VersionLowID == -9999 && newDccDecoder.VersionHighID != 9999)
                newDccDecoder.VersionLowID = newDccDecoder.VersionHighID;
            else if (newDccDecoder.VersionLowID != -9999 && newDccDecoder.VersionHighID == 9999)
                newDccDecoder.VersionHighID = newDccDecoder.VersionLowID;

            if (xmlFamily.SelectSingleNode(XML_ATT_MODEL) == null)
            {
                AddErrorStackNotValidFile(strFilePath, String.Format(Properties.Resources.dalDecoderJmriXmlNodeNotFound, XML_ATT_MODEL));
                return null;
            }
            // Every model node becomes a JmriModel. numFns defaults to 4 when absent.
            foreach (XmlNode xmlModel in xmlFamily.SelectNodes(XML_ATT_MODEL))
            {
                JmriModel newModel = new JmriModel();
                newModel.Name = GetAttributeSafely(xmlModel, "model");
                newModel.MaxInputVolts = GetAttributeSafely(xmlModel, "maxInputVolts");
                newModel.MaxMotorCurrent = GetAttributeSafely(xmlModel, "maxMotorCurrent");
                newModel.NumberOfFunctions = GetAttributeSafelyInt(xmlModel, XML_ATT_NUM_FNS, 4, strFilePath);

                foreach (XmlNode xmlOutput in xmlModel.SelectNodes(XML_NODE_OUTPUT))
                {
                    JmriOutput newOutput = new JmriOutput();
                    newOutput.Name = GetAttributeSafely(xmlOutput, XML_ATT_NAME);
                    newOutput.Label = GetAttributeSafely(xmlOutput, XML_ATT_LABEL);
                    newOutput.MaxCurrent = GetAttributeSafely(xmlOutput, XML_ATT_MAX_CURRENT);
                    newModel.ListOutput.Add(newOutput);
                }
                newDccDecoder.ListModels.Add(newModel);
            }
            #endregion


            #region Factory reset
            // A missing resets node is only a warning. The decoder is still returned.
            xmlResets = xmlDecoder.SelectSingleNode(XML_NODE_RESETS);
            if (xmlResets == null)
            {
                AddWarningStackIncompleteFile(strFilePath, String.Format(Properties.Resources.dalDecoderJmriXmlNodeNotFound, XML_NODE_RESETS));
            }
            else
            {
                foreach (XmlNode xmlFactReset in xmlResets.SelectNodes("factReset"))
                {
                    // No "Full CV type : PI or SI defined for factReset item
                    JmriFactReset factReset = new JmriFactReset(GetAttributeSafelyInt(xmlFactReset, XML_ATT_RESET_CV, 0, strFilePath),
                        GetAttributeSafelyInt(xmlFactReset, XML_ATT_RESET_DEF, 0, strFilePath));
                    factReset.Label = GetAttributeSafely(xmlFactReset, "label");
                    newDccDecoder.ListFactoryResets.Add(factReset);
                }
                foreach (XmlNode xmlIndexedFactReset in xmlResets.SelectNodes("ifactReset"))
                {
                    // For ifactReset, a missing PI or SI gives -1, and a missing CV or default
                    // gives 0.
                    JmriFactReset factReset = new JmriFactReset(GetAttributeSafelyInt(xmlIndexedFactReset, "CV", 0, strFilePath),  // No CA or CA type for variable
                        GetAttributeSafelyInt(xmlIndexedFactReset, "PI", -1, strFilePath),
                        GetAttributeSafelyInt(xmlIndexedFactReset, "SI", -1, strFilePath),
                        GetAttributeSafelyInt(xmlIndexedFactReset, "default", 0, strFilePath));
                    factReset.Label = GetAttributeSafely(xmlIndexedFactReset, "label");
                    newDccDecoder.ListFactoryResets.Add(factReset);
                }
            }
            #endregion

            XmlNode xmlVariables = xmlDecoder.SelectSingleNode(XML_NODE_VARIABLES);
            if (xmlVariables == null)
            {
                AddErrorStackNotValidFile(strFilePath, String.Format(Properties.Resources.dalDecoderJmriXmlNodeNotFound, XML_NODE_VARIABLES));
                return null;
            }

            // Reads PICV/SICV from "constant" nodes matched by label or item. A later matching
            // constant overwrites an earlier one.
            foreach (XmlNode cvPicvOrSicv in xmlVariables.SelectNodes("constant"))
            {
                if (GetAttributeSafely(cvPicvOrSicv, XML_ATT_LABEL) == "PICV" || GetAttributeSafely(cvPicvOrSicv, XML_ATT_ITEM) == "PICV")
                    newDccDecoder.PrimaryIndexCV = GetAttributeSafelyInt(cvPicvOrSicv, XML_ATT_VALUE_DEF, 0, strFilePath);
                if (GetAttributeSafely(cvPicvOrSicv, XML_ATT_LABEL) == "SICV" || GetAttributeSafely(cvPicvOrSicv, XML_ATT_ITEM) == "SICV")
                    newDccDecoder.SecondaryIndexCV = GetAttributeSafelyInt(cvPicvOrSicv, XML_ATT_VALUE_DEF, 0, strFilePath);
                // Values are not Full CV (PI and SI here are not used)
            }

            // Variable part
            List<JmriVariable> listVars = ProcessXmlIncludeForVariables(strFilePath, true);
            if (listVars != null)
                newDccDecoder.ListVariablesCV.AddRange(listVars);

            newDccDecoder.ListVariablesCV.Sort(new JmriVariableComparer());

            // A variable labelled "Speed Table" takes priority. Otherwise a speedTableVal marker
            // gives the first CV, or -1 when its parent has no CV.
            newDccDecoder.StandardSpeedCurve = newDccDecoder.ListVariablesCV.Exists(JmriVariable.ByLabel("Speed Table"));
            if (newDccDecoder.StandardSpeedCurve)
            {
                newDccDecoder.FirstCvForSpeedTable = newDccDecoder.ListVariablesCV.Find(JmriVariable.ByLabel("Speed Table")).CV;
            }
            else
            {
                XmlNode xmlSpeedTable = xmlVariables.SelectSingleNode("variable/speedTableVal");
                if (xmlSpeedTable != null)
                {
                    newDccDecoder.FirstCvForSpeedTable = GetAttributeSafelyInt(xmlSpeedTable.ParentNode, XML_ATT_CV, -1, strFilePath);
                    newDccDecoder.StandardSpeedCurve = true;
                }
            }

            // Function mapping counts as standard only when CV 33 exists and its label gave a
            // function name.
            JmriVariable jmriMapping = newDccDecoder.ListVariablesCV.Find(JmriVariable.ByCvNumber(33));
            if (jmriMapping != null && jmriMapping.FunctionName != null)
            {
                newDccDecoder.StandardMappingFunctions = true;
            }
            else
            {
                newDccDecoder.StandardMappingFunctions = false;
            }
            // Basic speed curve requires CVs 3, 4 and 5 together.
            newDccDecoder.StandardBasicSpeedCurve = newDccDecoder.ContainsCV(3) && newDccDecoder.ContainsCV(4) && newDccDecoder.ContainsCV(5);

            return newDccDecoder;
        }

        /// <summary>
        /// Load all decoder files from folder defined in constructor.
        /// </summary>
        /// <param name="bNewLoading">False to go on after LoadFilesForFastLoad</param>
        /// <param name="astrFilesAlreadyLoaded">Files given to LoadFilesForFastLoad, skipped here, or null</param>
        /// <returns>List of all decoders loaded</returns>
        public List<JmriDccDecoder> LoadAllFiles(bool bNewLoading, string[] astrFilesAlreadyLoaded)
        {
            return LoadFiles(bNewLoading, astrFilesAlreadyLoaded, false);
        }

        /// <summary>
        /// Load only the listed decoder files of the folder (the decoders of the loco files).
        /// </summary>
        /// <param name="astrFilesToLoad">Paths of the files, as JmriDccDecoder.FilePath gives them</param>
        /// <returns>List of the decoders loaded</returns>
        public List<JmriDccDecoder> LoadFilesForFastLoad(string[] astrFilesToLoad)
        {
            return LoadFiles(true, astrFilesToLoad, true);
        }

        /// <summary>
        /// Makes a running LoadAllFiles or LoadFilesForFastLoad return after the current file.
        /// </summary>
        public void StopLoadingFile()
        {
            _bStopLoading = true;
        }

        private List<JmriDccDecoder> LoadFiles(bool bNewLoading, string[] astrFilesListed, bool bOnlyListedFiles)
        {
            List<JmriDccDecoder> listDecoders = new List<JmriDccDecoder>();
            // The error stack is cleared per new loading, so it only reflects the last one and the
            // full loading that goes on from it. Single LoadFile calls keep adding to it.
            if (bNewLoading)
            {
                this._listLoadingErrorStack.Clear();
                if (this._progBar != null)
                {
                    this._progBar.MinimumValue = 0;
                    this._progBar.Value = 0;
                }
            }

            // Test for folder existance
            if (!Directory.Exists(_strDecodersFolderPath))
            {
                this._listLoadingErrorStack.Add(new DALDccDecoderJmriLoadingError(Properties.Resources.dalDecoderJmriFolderNotValid));
                return listDecoders;
            }

            // Get All xml files from the folder
            string[] aAllFilesFound = Directory.GetFiles(_strDecodersFolderPath, "*.xml", SearchOption.TopDirectoryOnly);
            if (this._progBar != null)
            {
                this._progBar.MaximumValue = aAllFilesFound.Length;
            }

            // Read files one by one
            foreach (string strCurrentFile in aAllFilesFound)
            {
                if (_bStopLoading)
                {
                    break;
                }
                // The fast load takes only the listed files, the full load after it the others.
                if ((astrFilesListed != null && Array.IndexOf(astrFilesListed, strCurrentFile) != -1) != bOnlyListedFiles)
                {
                    continue;
                }
                JmriDccDecoder newDccDecoder = LoadFile(strCurrentFile);
                if (newDccDecoder != null)
                {
                    listDecoders.Add(newDccDecoder);
                }
                if (this._progBar != null)
                {
                    // The progress bar advances for every file read, including those that failed, so
                    // it ends at MaximumValue once the fast and the full loads are done.
                    this._progBar.Value++;
                }
            }

            return listDecoders;
        }
        #endregion

        #region public properties
        public List<DALDccDecoderJmriLoadingError> LoadingErrorStack
        {
            get { return this._listLoadingErrorStack; }
        }
        #endregion

        #region private methods
        
        /// <summary>
        /// Add an item in the decoder file loading error list
        /// </summary>
        /// <param name="strFilePath">Decoder file path</param>
        /// <param name="aDetails">Details of the error</param>
        private void AddErrorStackNotValidFile(string strFilePath, params string[] aDetails)
        {
            this._listLoadingErrorStack.Add(new DALDccDecoderJmriLoadingError(String.Format(Properties.Resources.dalDecoderJmriXmlFileNotValid, Path.GetFileName(strFilePath)), aDetails));
        }

        /// <summary>
        /// Add an item in the decoder file loading warning list
        /// </summary>
        /// <param name="strFilePath">Decoder file path</param>
        /// <param name="aDetails">Details of the warning</param>
        private void AddWarningStackIncompleteFile(string strFilePath, params string[] aDetails)
        {
            DALDccDecoderJmriLoadingError tmp = new DALDccDecoderJmriLoadingError(String.Format(Properties.Resources.dalDecoderJmriXmlFileIncomplete, Path.GetFileName(strFilePath)), aDetails);
            tmp.Status = TreeViewReportStatus.Warning;
            this._listLoadingErrorStack.Add(tmp);
        }

        /// <summary>
        /// Get atribute value safely, if exist
        /// </summary>
        /// <param name="xmlNode">Current xml node in wich we search attribute</param>
        /// <param name="attributeName">Name of the attribute searched</param>
        /// <returns>The argument's value or blank if not exist</returns>
        private string GetAttributeSafely(XmlNode xmlNode, string attributeName)
        {
            XmlAttribute attribute = xmlNode.Attributes[attributeName];

            if (attribute != null)
            {
                return attribute.InnerText;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Get int named attribute value
        /// </summary>
        /// <param name="xmlNode">Current xml node in which we search attribute</param>
        /// <param name="attributeName">Name of the attribute searched</param>
        /// <param name="iDefValue">Default value if attribute not found</param>
        /// <param name="strFilePath">File path of the file (user's information if error)</param>
        /// <returns>Attribute integer value, or iDefValue if not found </returns>
        private int GetAttributeSafelyInt(XmlNode xmlNode, string attributeName, int iDefValue, string strFilePath)
        {
            // An empty or missing value returns iDefValue silently. Only non-integer text is
            // reported as an error, and then iDefValue is returned too.
            int iResult;
            string strValue = GetAttributeSafely(xmlNode, attributeName);

            if (strValue == "")
                return iDefValue;

            if (!int.TryParse(strValue, out iResult))
            {
                AddErrorStackNotValidFile(strFilePath, String.Format(Properties.Resources.dalDecoderJmriXmlNodeNotValid, attributeName));
                return iDefValue;
            }
            return iResult;
        }

        /// <summary>
        /// Get mask attribute safely (a String named attribute, also with only "V" and "X" charaters,
        /// into an 8 bits/length BitArray).
        /// </summary>
        /// <param name="xmlNode">Current xml node (in which we search attribute)</param>
        /// <param name="attributeName">Name of the attribute searched</param>
        /// <param name="strFilePath">File path of the file (user's information if error)</param>
        /// <returns>The converted bit array or an "all false" bit array if not found</returns>
        private BitArray GetAttributeSafelyMask(XmlNode xmlNode, string attributeName, string strFilePath)
        {
            string strValue = GetAttributeSafely(xmlNode, attributeName);
            BitArray baMask = new BitArray(8);
            baMask.SetAll(false);   // By default

            // A mask shorter than 8 characters is reported and gives all false. Only the first 8
            // characters are read, and any character other than 'V' counts as false.
            if (strValue == "" || strValue.Length < 8)
            {
                AddErrorStackNotValidFile(strFilePath, String.Format(Properties.Resources.dalDecoderJmriXmlNodeNotValid, attributeName));
                return baMask;
            }

            for (int i = 0; i < baMask.Length; i++)
            {
                // Character i maps to bit i, so "VXXXXXXX" sets bit 0. WriteMaskAttribute uses the
                // same order.
                if (strValue[i] == 'V')
                    baMask[i] = true;
            }
            return baMask;
        }

        /// <summary>
        /// In CV label, function name is the first word that contains "F" or "Function".
        /// Direction suffixes of this word are translated.
        /// </summary>
        /// <param name="strVarLabel">Label of the variable</param>
        /// <param name="xmlNode">XML node "variable"</param>
        /// <param name="strFilePath">Path of the file currently loaded</param>
        /// <returns>The function name, or null if the label has none</returns>
        private string GetFunctionNameSafely(string strVarLabel, XmlNode xmlNode, string strFilePath)
        {
            string[] astrLabelWords;

            astrLabelWords = strVarLabel.Split(' ');

            string strFunctionMarker = null;
            int iWordIndex = 0;
            while (iWordIndex < astrLabelWords.Length && strFunctionMarker == null)
            {
                if (astrLabelWords[iWordIndex].Contains("F"))
                    strFunctionMarker = "F";
                else
                if (astrLabelWords[iWordIndex].Contains("Function"))
                    strFunctionMarker = "Function";
                else
                    iWordIndex++;
            }
            if (strFunctionMarker == null)
                return null;

            string strFuncName = astrLabelWords[iWordIndex];
            foreach (string strKey in _dicFunctionLabel.Keys)
            {
                strFuncName = strFuncName.Replace(strKey, _dicFunctionLabel[strKey]);
            }
            return strFuncName;
        }

        /// <summary>
        /// Get the variable configuration value as a JmriVariable object, extracting all common value
        /// from variableNode param of an xml file.
        /// </summary>
        /// <param name="variableNode">An Xml node "variable" from a Jmri decoder file</param>
        /// <param name="strFilePath">Path of the file currently loaded (error message if needed)</param>
        /// <returns>The variable read from the node</returns>
        private JmriVariable GetJmriVariable(XmlNode variableNode, string strFilePath)
        {
            JmriVariable newVariable = new JmriVariable();

            int iCVNumber, iPINumber, iSINumber;
            ExtractFullCvValue(variableNode, out iCVNumber, out iPINumber, out iSINumber, strFilePath);
            newVariable.CV = iCVNumber;
            newVariable.PrimaryIndex = iPINumber;
            newVariable.SecondaryIndex = iSINumber;
            newVariable.Label = GetLabelFromAttributeOrElement(variableNode);
            newVariable.DefaultValue = GetAttributeSafelyInt(variableNode, "default", 0, strFilePath);
            newVariable.DecoderOutput = GetAttributeSafelyInt(variableNode, XML_ATT_MIN_OUT, -1, strFilePath);
            XmlNode xmlDecVal = variableNode.SelectSingleNode(XML_NODE_DECVAL);
            if (xmlDecVal != null)
            {
                newVariable.MinimumValue = GetAttributeSafelyInt(xmlDecVal, XML_ATT_VALUE_MIN, 0, strFilePath);
                newVariable.MaximumValue = GetAttributeSafelyInt(xmlDecVal, XML_ATT_VALUE_MAX, 255, strFilePath);
                if (newVariable.MinimumValue >= newVariable.MaximumValue)
                {
                    this.AddErrorStackNotValidFile(strFilePath, 
                        String.Format(Properties.Resources.dalDecoderJmriVariableMinMaxValueError, iCVNumber),
                        String.Format("Min : {0}     Max : {1}", newVariable.MinimumValue, newVariable.MaximumValue));
                }
            }
            if (variableNode.Attributes[XML_ATT_MASK] != null)
                newVariable.BitUsed = GetAttributeSafelyMask(variableNode, XML_ATT_MASK, strFilePath);

            newVariable.FunctionName = GetFunctionNameSafely(newVariable.Label, variableNode, strFilePath);

            return newVariable;
        }

        /// <summary>
        /// A "variable" node holds a full CV address in its CV attribute, split into CV, PI and SI.
        /// An "ivariable" node holds them as separate attributes. Missing PI or SI becomes -1, and
        /// any other node name gives CV 0.
        /// </summary>
        private void ExtractFullCvValue(XmlNode variableNode, out int iCV, out int iPI, out int iSI, string strFilePath)
        {
            if (variableNode.Name == XML_NODE_VARIABLE)
            {
                int? nullPI, nullSI;
                Utils.ExtractCvPiSiFromAddressFull(GetAttributeSafely(variableNode, XML_ATT_CV), out iCV, out nullPI, out nullSI);
                iPI = nullPI.GetValueOrDefault(-1);
                iSI = nullSI.GetValueOrDefault(-1);
            }
            else if (variableNode.Name == XML_NODE_INDEXED_VARIABLE)
            {
                iCV = GetAttributeSafelyInt(variableNode, "CV", -1, strFilePath);
                iPI = GetAttributeSafelyInt(variableNode, "PI", -1, strFilePath);
                iSI = GetAttributeSafelyInt(variableNode, "SI", -1, strFilePath);
            }
            else
            {
                AddErrorStackNotValidFile(strFilePath, String.Format(Properties.Resources.dalDecoderJmriXmlVariableFullCvAddressNotValid, variableNode.Name));
                iCV = 0;
                iPI = -1;
                iSI = -1;
            }
        }

        private string GetPathFromIncludeAttribute(XmlNode xmlNode)
        {
            // Maps JMRI include URLs onto the local decoder folder with the system's separators. An
            // href with another prefix stays as it is.
            return GetAttributeSafely(xmlNode, "href").Replace("http://jmri.org/xml/decoders", this._strDecodersFolderPath).Replace('/', Path.DirectorySeparatorChar);
        }

        private string GetLabelFromAttributeOrElement(XmlNode node)
        {
            string strLabel = GetAttributeSafely(node, XML_ATT_LABEL);
            if (strLabel != "")
            {
                return strLabel;
            }
            // Falls back to a child label element in French, then to the item attribute, then to
            // "".
            XmlNode nodeChildLabel = node.SelectSingleNode(String.Format("{0}[lang('fr')]", XML_ATT_LABEL));
            if (nodeChildLabel != null)
            {
                return nodeChildLabel.InnerText;
            }
            else
            {
                strLabel = GetAttributeSafely(node, XML_ATT_ITEM);
                if (strLabel != "")
                    return strLabel;
            }
            return "";
        }

        /// <summary>
        /// Write a boolean array with all values converted into "V" or "X", according to decoder Jmri format.
        /// "V" replaced true value, and "X" any other value (false).
        /// </summary>
        /// <param name="xmlWriter">XML writer already define for the current file</param>
        /// <param name="bitArray">The values to write</param>
        private void WriteMaskAttribute(ref XmlTextWriter xmlWriter, BitArray bitArray)
        {
            // An all-false mask writes no attribute. On load a missing mask leaves BitUsed as
            // JmriVariable sets it.
            if (!bitArray[0] && !bitArray[1] && !bitArray[2] && !bitArray[3] && !bitArray[4] && !bitArray[5] && !bitArray[6] && !bitArray[7])
                return;

            string strMask = "";
            for (int i = 0; i < 8; i++)
            {
                if (bitArray[i])
                    strMask += "V";
                else
                    strMask += "X";
            }
            xmlWriter.WriteAttributeString(XML_ATT_MASK, strMask);
        }

        /// <summary>
        /// Process "Include" for a given xml file or folder href (JMRI).<br/>
        /// For an href = "http://jmri.org/xml/decoders/nmra/basic/NMRAbasic.xml", it will process all variables that are in file
        /// "nmra/basic/NMRAbasic.xml" in the folder _strDecodersFolderPath <b>direclty</b>.
        /// If the process found an "include" value in the file, it recalls itself for each include with recursive mode.
        /// The redundant variables are not checked...
        /// </summary>
        /// <param name="strXmlFilePath">The file path to extract "real" href</param>
        /// <param name="isTopXmlFile">True for the decoder file itself, false for an included file</param>
        /// <returns>All variables for the file and its child, or null if the file and its child are incorrect</returns>
        private List<JmriVariable> ProcessXmlIncludeForVariables(string strXmlFilePath, bool isTopXmlFile)
        {
            List<JmriVariable> newListVariables = new List<JmriVariable>();
            List<JmriVariable> newListVariablesTemp;
            XmlNode xmlSubVariables;
            XmlDocument xmlDocument;

            try
            {
                xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;  // No check with DTD
                xmlDocument.Load(strXmlFilePath);
            }
            catch (Exception)
            {
                return null;
            }

            // In the decoder file, variables sit under decoder-config/decoder. In an included
            // file, the root must be "variables". A top file without a decoder node throws here.
            if (isTopXmlFile)
                xmlSubVariables = xmlDocument.SelectSingleNode(XML_NODE_DECODER).SelectSingleNode(XML_NODE_VARIABLES);
            else
                xmlSubVariables = xmlDocument.SelectSingleNode(XML_NODE_VARIABLES);
            if (xmlSubVariables == null)
            {
                return newListVariables;
            }
            // Level 1 : Normal variables
            foreach (XmlNode xmlVariable in xmlSubVariables.SelectNodes(XML_NODE_VARIABLE))
            {
                newListVariables.Add(GetJmriVariable(xmlVariable, strXmlFilePath));
            }
            // Level 1 : Indexed variables
            foreach (XmlNode xmlIndexedVariable in xmlSubVariables.SelectNodes(XML_NODE_INDEXED_VARIABLE))
            {
                newListVariables.Add(GetJmriVariable(xmlIndexedVariable, strXmlFilePath));
            }
            // Level 2 : Subvariables (think not used in jmri files for the moment, but it's processed)
            foreach (XmlNode xmlSubVariablesChild in xmlSubVariables.SelectNodes(XML_NODE_VARIABLES))
            {
                foreach (XmlNode xmlSubVariable in xmlSubVariablesChild.SelectNodes(XML_NODE_VARIABLE))
                {
                    newListVariables.Add(GetJmriVariable(xmlSubVariable, strXmlFilePath));
                }
            }

            // The text test only decides whether to scan. Only direct children named with
            // xi:include are followed. A file that includes itself, directly or through a cycle,
            // recurses until the stack overflows.
            if (!xmlSubVariables.InnerXml.Contains("xi:include"))
            {
                return newListVariables;
            }
            else
            {
                foreach (XmlNode xmlInclude in xmlSubVariables.ChildNodes)
                {
                    if (xmlInclude.Name.Contains("xi:include"))
                    {
                        string strIncludedFilePath = GetPathFromIncludeAttribute(xmlInclude);
                        newListVariablesTemp = ProcessXmlIncludeForVariables(strIncludedFilePath, false);
                        if (newListVariablesTemp != null)
                        {
                            newListVariables.AddRange(newListVariablesTemp);
                        }
                        else
                        {
                            // A failed include is reported against the including file, and its
                            // variables are skipped.
                            this.AddErrorStackNotValidFile(strXmlFilePath, String.Format(Properties.Resources.dalDecoderJmriXmlIncludeFileError, strIncludedFilePath));
                        }
                    }
                }
            }

            return newListVariables;
        }
        #endregion
    }
}
