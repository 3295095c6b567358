/*
 * Loads and saves locomotive descriptions as locomotive-config XML files kept under one folder.
 * LoadAllLocoFiles scans that folder and its subfolders and passes each .xml file to LoadLocoFile,
 * which parses it into a LocoFile through the Select/Extract helpers. Problems are added to a
 * shared error list instead of being thrown, and LoadingErrorReport hands that list out.
 * SaveLocoFile writes the same element layout back into the main folder under a name derived from
 * the loco's Name. RemoveLocoFile and LocoFileAlreadyExistInMainFolder find files by that name
 * rule or by the stored FileFileName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using ElviMex.Utils;
using LibDccDomain.Properties;

namespace LibDccDomain
{
    /// <summary>
    /// Saving and Loading from Jmri Xml locomotive file
    /// </summary>
    public class DALJmriLocoFile : IDALLocoFile
    {
        /// <summary>
        /// Serves both as the search pattern when loading ("*.xml") and as the suffix appended to
        /// every saved file name.
        /// </summary>
        private const string FILE_EXT = ".xml";

        //xml file definition
        private const string XML_ROOT_NODE = "locomotive-config";
        private const string XML_LOCO_NODE = "locomotive";
        private const string XML_ATT_ID = "id";
        private const string XML_ATT_MFG = "mfg";
        private const string XML_ATT_OWNER = "owner";
        private const string XML_ATT_COMMENT = "comment";
        private const string XML_ATT_IMG_ICON_PATH = "iconFilePath";
        private const string XML_CREATION_DATE = "dateUpdated";
        private const string XML_DECODER = "decoder";
        private const string XML_ATT_DECODER_MODEL = "model";
        private const string XML_ATT_DECODER_FAMILY = "family";
        private const string XML_VALUES = "values";
        private const string XML_CV_VALUE = "CVvalue";
        private const string XML_CV_INDEX_VALUE = "indexedCVvalue";
        private const string XML_ATT_CV_NAME = "name";
        private const string XML_ATT_CV_VALUE = "value";

        //Additionnal Info
        private const string XML_ATTRIBUTE_PAIRS = "attributepairs";
        private const string XML_KEY_VALUE_PAIR = "keyvaluepair";
        private const string XML_KEY = "key";
        private const string XML_VALUE = "value";

        //Additionnal Info Keys
        private const string XML_KEY_AUTHOR = "Author";
        private const string XML_KEY_LOCO_TYPE = "LocomotiveType";
        private const string XML_KEY_LOCO_TIME = "LocomotiveTime";
        private const string XML_KEY_LOCO_SPEED = "LocomotiveMaxSpeed";
        private const string XML_KEY_DECODER_MFG = "DecoderMfg";
        private const string XML_KEY_LOCO_STATUS = "LocomotiveStatus";

        // JMRI iCV
        private const string XML_ICV_PI_CV = "piCv";
        private const string XML_ICV_PI_VAL = "piVal";
        private const string XML_ICV_SI_CV = "siCv";
        private const string XML_ICV_SI_VAL = "siVal";
        private const string XML_ICV = "iCv";

        //Private attributs
        private string _strMainFolderPath;
        /// <summary>
        /// Shared by every load helper. Only LoadAllLocoFiles clears it, so direct calls to
        /// LoadLocoFile keep adding to the errors of earlier calls.
        /// </summary>
        private List<DALJmriLocoFileLoadingError> _listErrorReport;
        private XmlReaderSettings _xmlReaderSettings;

        /// <summary>
        /// ctor
        /// </summary>
        public DALJmriLocoFile(string strLocoFilesFolder)
        {
            _strMainFolderPath = strLocoFilesFolder;
            _listErrorReport = new List<DALJmriLocoFileLoadingError>();
            _xmlReaderSettings = new XmlReaderSettings();
            // A null resolver means the DTD named in the DOCTYPE is never fetched. ProhibitDtd set
            // to false lets the DOCTYPE that SaveLocoFile writes be parsed; with the prohibition
            // on, reading it would throw and every saved file would fail to load.
            _xmlReaderSettings.XmlResolver = null;
            _xmlReaderSettings.ProhibitDtd = false;
        }

        /// <summary>
        /// Bring a safer method to extract xml node
        /// </summary>
        private XmlNode SelectSingleNodeSafely(XmlNode parentNode, string xpath, string fileName)
        {
            // A bare element name as xpath matches direct children only, and the first matching
            // child is returned.
            XmlNode childNode = parentNode.SelectSingleNode(xpath);

            if (childNode == null)
            {   //Error if the node is null
                // A missing node is logged only as a WARNING naming the file and the xpath; each
                // caller decides whether the file is still usable.
                _listErrorReport.Add(
                    new DALJmriLocoFileLoadingError(
                        Resources.dalJmriLocoXmlFileNotValid + fileName,
                        TreeViewReportStatus.WARNING,
                        new string[] { Resources.dalJmriLocoXmlNodeNotFound + xpath }));
                return null;
            }

            return childNode;
        }

        /// <summary>
        /// Bring a safer method to extract xml attribute
        /// </summary>
        private string ExtractAttributeSafely(XmlNode parentNode, string attr)
        {
            // The Attributes indexer yields null when the attribute is absent.
            XmlAttribute attribute = parentNode.Attributes[attr];

            // Callers never receive null, but they also cannot tell an absent attribute from one
            // written as an empty value.
            if (attribute == null)
                return "";

            return attribute.Value;
        }

        /// <summary>
        /// Bring a safer method to extract xml attributeis int
        /// </summary>
        private int ExtractAttributeIntSafely(
            XmlNode parentNode, string attr, string fileName)
        {
            int iResult;
            string strValue = ExtractAttributeSafely(parentNode, attr);

            // A missing or empty value becomes 0 silently, while an unparsable one such as "12a"
            // also becomes 0 but leaves a warning.
            if (strValue == "")
                return 0;

            if (int.TryParse(strValue, out iResult))
                return iResult;

            //Error if error in parsing
            _listErrorReport.Add(
                new DALJmriLocoFileLoadingError(
                    Resources.dalJmriLocoXmlAttributeNotValid + attr,
                    TreeViewReportStatus.WARNING,
                    new string[] { "Value : " + strValue, "File : " + fileName}));
            return 0;
        }

        /// <summary>
        /// Select the child node of xmlAttributePairs by key and return it value
        /// </summary>
        private string ExtractChildNodeIfExist(XmlNode xmlAttributePairs, string key)
        {
            // Linear search over the keyvaluepair children, stopping at the first one whose key
            // matches, so a duplicate key later in the file is ignored.
            XmlNodeList xmlKeyValuePairs = xmlAttributePairs.SelectNodes(XML_KEY_VALUE_PAIR);
            
            int i = 0;
            bool bFound = false;

            while (i < xmlKeyValuePairs.Count && !bFound)
            {
                // The comparison is exact and case-sensitive on the key element's text.
                if (xmlKeyValuePairs.Item(i).SelectSingleNode(XML_KEY).InnerText == key)
                    bFound = true;
                else
                    ++i;
            }
            
            if (bFound)
                return xmlKeyValuePairs.Item(i).SelectSingleNode("value").InnerText;
                
            // An absent key yields an empty string, the same result as a pair whose value is
            // empty.
            return "";
        }

        /// <summary>
        /// Convert a RichTextBox string to a xml String
        /// </summary>
        private string ConvertCommentToXmlString(string comment)
        {
            // Windows line ends are stored as bare newlines; for example "a\r\nb" becomes "a\nb".
            // ConvertXmlStringToComment reverses this on load.
            return comment.Replace("\r\n", "\n");
        }

        /// <summary>
        /// Convert a Xml string to RichTextBox String 
        /// </summary>
        private string ConvertXmlStringToComment(string strXmlString)
        {
            return strXmlString.Replace("\n", "\r\n");
        }

        /// <summary>
        /// Create a file name safe to file system
        /// </summary>
        public static string CreateLocoFileFileName(LocoFile dccFile)
        {
            // Only the Name feeds the file name, so two locos whose names differ only in removed
            // characters map to the same file and overwrite each other on save.
            return StringUtils.RemoveInvalidFileNameChars(dccFile.Name);
        }

        /// <summary>
        /// Simplify the xml writer of Jmri file
        /// </summary>
        private void WriteKeyValuePair(
            XmlTextWriter xmlWriter, string key, string value)
        {
            // Produces <keyvaluepair><key>k</key><value>v</value></keyvaluepair>, the shape
            // ExtractChildNodeIfExist searches.
            xmlWriter.WriteStartElement(XML_KEY_VALUE_PAIR);
            xmlWriter.WriteElementString(XML_KEY, key);
            xmlWriter.WriteElementString(XML_VALUE, value);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Function returning a list of all loco files
        /// </summary>
        public List<LocoFile> LoadAllLocoFiles()
        {
            List<LocoFile> locoFiles = new List<LocoFile>();
            string[] strFilesPath;
            // Clearing here makes the report describe this scan only.
            _listErrorReport.Clear();

            // Unlike SaveLocoFile, which throws for the same condition, a missing folder is
            // reported and an empty list is returned.
            if (!Directory.Exists(_strMainFolderPath))
            {
                _listErrorReport.Add(
                    new DALJmriLocoFileLoadingError(
                        Resources.dalJmriLocoMainFolderNotFound + _strMainFolderPath,
                        TreeViewReportStatus.ERROR));
                return locoFiles;
            }

            //Search all xml file
            strFilesPath = Directory.GetFiles(
                _strMainFolderPath, "*" + FILE_EXT, SearchOption.AllDirectories);

            foreach (string strFilePath in strFilesPath)
            {
                LocoFile locoFile = LoadLocoFile(strFilePath);
                // Files that returned null are skipped; the reason for each is already in the
                // error list.
                if (locoFile != null)
                    locoFiles.Add(locoFile);
            }

            return locoFiles;
        }

        /// <summary>
        /// Function returning a Loco File from his file PAF
        /// </summary>
        public LocoFile LoadLocoFile(string strFilePath)
        {
            XmlDocument xmlDocLoco = new XmlDocument();

            //loading file string into xml document
            try
            {
                // The whole file is read into memory before parsing, so any read or XML error
                // surfaces inside this try and is reported below.
                StringReader stringReader = new StringReader(File.ReadAllText(strFilePath));
                XmlReader xmlReader = XmlReader.Create(stringReader, _xmlReaderSettings);
                xmlDocLoco.Load(xmlReader);
                stringReader.Dispose();
            }
            catch (Exception exc)
            {
                // Any failure rejects the file as an ERROR carrying the exception message.
                _listErrorReport.Add(
                        new DALJmriLocoFileLoadingError(
                            Resources.dalJmriLocoMainLoadingFileError + strFilePath,
                            TreeViewReportStatus.ERROR,
                            new string[] { exc.Message }));
                return null;
            }

            LocoFile currentLocoFile = new LocoFile();
            // Only the bare file name is kept, without its folder; RemoveLocoFile searches
            // subfolders for it.
            currentLocoFile.FileFileName = Path.GetFileName(strFilePath);

            //When xml root node null -> file unvalid
            XmlNode xmlRootNode = SelectSingleNodeSafely(xmlDocLoco,
                XML_ROOT_NODE, currentLocoFile.FileFileName);
            // The root and locomotive elements are the only required nodes; every later node is
            // optional and only produces a warning when missing.
            if (xmlRootNode == null)
                return null;

            //When xml locomotive node null -> file unvalid
            XmlNode xmlLocoNode = SelectSingleNodeSafely(xmlRootNode,
                XML_LOCO_NODE, currentLocoFile.FileFileName);
            if (xmlLocoNode == null)
                return null;

            // The newlines stored in the attribute are widened back to "\r\n" for display.
            currentLocoFile.Comment = ConvertXmlStringToComment(
                ExtractAttributeSafely(xmlLocoNode, XML_ATT_COMMENT));

            currentLocoFile.ImageFileName = ExtractAttributeSafely(
                xmlLocoNode, XML_ATT_IMG_ICON_PATH);

            // The loco's Name comes from the id attribute, the same attribute SaveLocoFile fills
            // from Name.
            currentLocoFile.Name = ExtractAttributeSafely(
                xmlLocoNode, XML_ATT_ID);

            currentLocoFile.LocomotiveManufacturer = ExtractAttributeSafely(
                xmlLocoNode, XML_ATT_MFG);

            currentLocoFile.LocomotiveOwner = ExtractAttributeSafely(
                xmlLocoNode, XML_ATT_OWNER);

            XmlNode creationDateNode = SelectSingleNodeSafely(xmlLocoNode,
                XML_CREATION_DATE, currentLocoFile.FileFileName);

            // The date is kept as raw text with no parsing or validation.
            if (creationDateNode != null)
                currentLocoFile.CreationDate = creationDateNode.InnerText;

            //When xml decoder node null -> file unvalid
            XmlNode xmlDecoderNode = SelectSingleNodeSafely(xmlLocoNode,
                XML_DECODER, currentLocoFile.FileFileName);

            // Without a decoder element, the family and model are left at whatever the new
            // LocoFile holds.
            if (xmlDecoderNode != null)
            {
                currentLocoFile.DccDecoderFamilyName = ExtractAttributeSafely(
                    xmlDecoderNode, XML_ATT_DECODER_FAMILY);
                currentLocoFile.DccDecoderModel = ExtractAttributeSafely(
                    xmlDecoderNode, XML_ATT_DECODER_MODEL);
            }

            //When xml value node null -> file unvalid
            XmlNode xmlValueNode = SelectSingleNodeSafely(xmlLocoNode,
                XML_VALUES, currentLocoFile.FileFileName);

            if (xmlValueNode != null)
            {
                // Cleared so that the list contains only the actions read from this file.
                currentLocoFile.DccActionsList.Clear();

                // Plain CVs are added before indexed ones, whatever their order in the file.
                foreach (XmlNode xmlCvValueNode in xmlValueNode.SelectNodes(XML_CV_VALUE))
                {
                    // The name attribute holds the full address string, which the DccAction
                    // constructor splits into CV, PI and SI; a missing or invalid value gives 0.
                    currentLocoFile.DccActionsList.Add(new DccAction(
                        ExtractAttributeSafely(xmlCvValueNode, XML_ATT_CV_NAME),
                        ExtractAttributeIntSafely(xmlCvValueNode, 
                            XML_ATT_CV_VALUE, currentLocoFile.FileFileName)));
                }

                foreach (XmlNode xmlCvValueNode in xmlValueNode.SelectNodes(XML_CV_INDEX_VALUE))
                {
                    currentLocoFile.DccActionsList.Add(new DccAction(
                        ExtractAttributeSafely(xmlCvValueNode, XML_ATT_CV_NAME),
                        ExtractAttributeIntSafely(xmlCvValueNode, 
                            XML_ATT_CV_VALUE, currentLocoFile.FileFileName)));
                }            
            }

            //When xml value node null -> file unvalid
            XmlNode xmlAttributePairsNode = SelectSingleNodeSafely(xmlLocoNode,
                XML_ATTRIBUTE_PAIRS, currentLocoFile.FileFileName);

            if (xmlAttributePairsNode != null)
            {
                currentLocoFile.Author = ExtractChildNodeIfExist(
                    xmlAttributePairsNode, XML_KEY_AUTHOR);
                currentLocoFile.LocomotiveType = ExtractChildNodeIfExist(
                    xmlAttributePairsNode, XML_KEY_LOCO_TYPE);
                currentLocoFile.LocomotiveTime = ExtractChildNodeIfExist(
                    xmlAttributePairsNode, XML_KEY_LOCO_TIME);
                currentLocoFile.LocomotiveMaxSpeed = ExtractChildNodeIfExist(
                    xmlAttributePairsNode, XML_KEY_LOCO_SPEED);
                currentLocoFile.DccDecoderManufacturer = ExtractChildNodeIfExist(
                    xmlAttributePairsNode, XML_KEY_DECODER_MFG);
                // A file without a known status keeps the first one.
                LocoStatus status;
                // Enum.TryParse accepts member names, which is what SaveLocoFile writes, and also
                // numeric strings, even ones with no defined member. An absent key gives "", which
                // fails.
                if (Enum.TryParse(ExtractChildNodeIfExist(xmlAttributePairsNode, XML_KEY_LOCO_STATUS), out status))
                    currentLocoFile.Status = status;
            }

            return currentLocoFile;
        }

        /// <summary>
        /// Function saving the actual Loco File
        /// </summary>
        public void SaveLocoFile(LocoFile locoFile)
        {
            // Saving throws, unlike loading, which only reports errors.
            if (!Directory.Exists(_strMainFolderPath))
            {
                throw new Exception(
                    Resources.dalJmriLocoMainFolderNotFound + _strMainFolderPath);
            }

            // FileFileName is overwritten, so a loco loaded from a subfolder or under another name
            // is written to the main folder under the new name, and the old file stays where it
            // was.
            locoFile.FileFileName =
                CreateLocoFileFileName(locoFile) + FILE_EXT;

            // The dateUpdated value written below is read after this call.
            locoFile.SetCreationDate();

            //Xml Writer
            XmlTextWriter xmlLocoWriter =
                new XmlTextWriter(
                    Path.Combine(_strMainFolderPath, locoFile.FileFileName), Encoding.UTF8);

            //Make the xml file more beautiful (line identation)
            xmlLocoWriter.Formatting = Formatting.Indented;
            xmlLocoWriter.WriteStartDocument();
            // The loader can read this DOCTYPE back only because its reader settings allow DTDs.
            xmlLocoWriter.WriteDocType(
                XML_ROOT_NODE, null, @"/xml/DTD/locomotive-config.dtd", null);
            xmlLocoWriter.WriteStartElement(XML_ROOT_NODE);
            xmlLocoWriter.WriteComment("Written by Dcc Center. "
                + "Jean Martin. No copyright 2013 ;)");

            xmlLocoWriter.WriteStartElement(XML_LOCO_NODE);
            xmlLocoWriter.WriteAttributeString(XML_ATT_ID,
                locoFile.Name);
            xmlLocoWriter.WriteAttributeString(XML_ATT_COMMENT,
                ConvertCommentToXmlString(locoFile.Comment));
            // The mfg and owner values go through the same newline conversion as the comment.
            xmlLocoWriter.WriteAttributeString(XML_ATT_MFG,
                ConvertCommentToXmlString(locoFile.LocomotiveManufacturer));
            xmlLocoWriter.WriteAttributeString(XML_ATT_OWNER,
                ConvertCommentToXmlString(locoFile.LocomotiveOwner));
            xmlLocoWriter.WriteAttributeString(XML_ATT_IMG_ICON_PATH,
                locoFile.ImageFileName);
            xmlLocoWriter.WriteElementString(XML_CREATION_DATE,
                locoFile.CreationDate);

            xmlLocoWriter.WriteStartElement(XML_DECODER);
            xmlLocoWriter.WriteAttributeString(XML_ATT_DECODER_MODEL,
                locoFile.DccDecoderModel);
            xmlLocoWriter.WriteAttributeString(XML_ATT_DECODER_FAMILY,
                locoFile.DccDecoderFamilyName);
            xmlLocoWriter.WriteEndElement();

            // The extra fields go out as key/value pairs; the status is written as its enum name,
            // which the loader parses back.
            xmlLocoWriter.WriteStartElement(XML_ATTRIBUTE_PAIRS);
            WriteKeyValuePair(xmlLocoWriter, XML_KEY_AUTHOR, locoFile.Author);
            WriteKeyValuePair(xmlLocoWriter, XML_KEY_LOCO_TYPE, locoFile.LocomotiveType);
            WriteKeyValuePair(xmlLocoWriter, XML_KEY_LOCO_TIME, locoFile.LocomotiveTime);
            WriteKeyValuePair(xmlLocoWriter, XML_KEY_LOCO_SPEED, locoFile.LocomotiveMaxSpeed);
            WriteKeyValuePair(xmlLocoWriter, XML_KEY_DECODER_MFG, locoFile.DccDecoderManufacturer);
            WriteKeyValuePair(xmlLocoWriter, XML_KEY_LOCO_STATUS, locoFile.Status.ToString());
            xmlLocoWriter.WriteEndElement();

            xmlLocoWriter.WriteStartElement(XML_VALUES);

            foreach (DccAction dccAction in locoFile.DccActionsList)
            {
                // Only PiAddress decides the element: an action with an SI but no PI is written as
                // a plain CVvalue.
                if (!dccAction.PiAddress.HasValue)
                    xmlLocoWriter.WriteStartElement(XML_CV_VALUE);
                else
                    xmlLocoWriter.WriteStartElement(XML_CV_INDEX_VALUE);

                //CV Address
                xmlLocoWriter.WriteAttributeString(XML_ATT_CV_NAME,
                    dccAction.CvAddressFull);

                //Write CV value
                xmlLocoWriter.WriteAttributeString(XML_ATT_CV_VALUE,
                    dccAction.CvValue.ToString());

                //Write PI SI CV if necessary
                if (dccAction.PiAddress.HasValue)
                {
                    // piCv and siCv come from the loco-level index CVs, and every absent optional
                    // value is written as -1.
                    xmlLocoWriter.WriteAttributeString(XML_ICV_PI_CV,
                        locoFile.DccDecoderPrimaryIndex.GetValueOrDefault(-1).ToString());
                    xmlLocoWriter.WriteAttributeString(XML_ICV_PI_VAL,
                        dccAction.PiAddress.GetValueOrDefault(-1).ToString());
                    xmlLocoWriter.WriteAttributeString(XML_ICV_SI_CV,
                        locoFile.DccDecoderSecondaryIndex.GetValueOrDefault(-1).ToString());
                    xmlLocoWriter.WriteAttributeString(XML_ICV_SI_VAL,
                        dccAction.SiAddress.GetValueOrDefault(-1).ToString());
                    xmlLocoWriter.WriteAttributeString(XML_ICV,
                        dccAction.CvAddress.ToString());
                }

                //close
                xmlLocoWriter.WriteEndElement();
            }

            // Closes values; the next two calls close locomotive and then the root element.
            xmlLocoWriter.WriteEndElement();

            xmlLocoWriter.WriteEndElement();
            xmlLocoWriter.WriteEndElement();
            // Close flushes the writer and releases the file, so the file is complete only after
            // this call.
            xmlLocoWriter.Close();
        }

        /// <summary>
        /// remove the actual Loco File
        /// </summary>
        public void RemoveLocoFile(LocoFile locoFile)
        {
            // The path is built from the stored FileFileName, so it must still name the file on
            // disk. A loco loaded from a subfolder is looked for there.
            string strFilePath = Path.Combine(_strMainFolderPath, locoFile.FileFileName);
            // Falls back to a recursive search; if several subfolders hold the name, the first
            // path GetFiles returns is the one deleted.
            if (!File.Exists(strFilePath))
                strFilePath = Directory.GetFiles(_strMainFolderPath, locoFile.FileFileName, SearchOption.AllDirectories).FirstOrDefault();

            // A file found nowhere is treated as already removed and nothing happens.
            if (strFilePath == null)
                return;

            File.Delete(strFilePath);
        }

        /// <summary>
        /// Set the status of a loco file and save the file
        /// </summary>
        public void UpdateLocoFileStatus(LocoFile locoFile, LocoStatus status)
        {
            // The status changes in memory first, so it stays changed even if the save that
            // follows throws.
            locoFile.Status = status;
            SaveLocoFile(locoFile);
        }

        /// <summary>
        /// Check if a loco file is already exist
        /// </summary>
        public bool LocoFileAlreadyExistInMainFolder(LocoFile locoFile)
        {
            // Only the main folder is checked, with the same name rule SaveLocoFile applies, so a
            // match in a subfolder is not detected.
            return File.Exists(Path.Combine(_strMainFolderPath,
                CreateLocoFileFileName(locoFile) + FILE_EXT));
        }

        /// <summary>
        /// List of errors if file is unvalid
        /// </summary>
        public List<TreeViewReportStructure> LoadingErrorReport
        {
            get
            {
                // Each read builds a new list, but it holds the same error objects rather than
                // copies.
                List<TreeViewReportStructure> treeViewReport =
                    new List<TreeViewReportStructure>();

                foreach (DALJmriLocoFileLoadingError error in _listErrorReport)
                    treeViewReport.Add(error);

                return treeViewReport;
            }
        }
    }
}
