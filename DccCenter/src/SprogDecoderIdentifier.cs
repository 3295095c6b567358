/*
 * Identifies the decoder on the programming track. ReadIdentification opens its own SprogDevice on
 * the port saved in the registry, reads CV 7 and CV 8 and logs both, then maps CV 8 to an NMRA
 * manufacturer name. It then collects the JMRI decoders, under matching manufacturer keys, whose
 * version range contains CV 7. Outcomes go to the main UI log rather than back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BrireNex.Sprog;
using LibDccDomain;
using ElviMex.Utils;

namespace DccCenter
{
    public class SprogDecoderIdentifier
    {
        private Dictionary<string, List<JmriDccDecoder>> _decoderByManufacturer;
        private List<NmraManufacturer> _manufacturers;
        private IMainUI _mainUiUsed;

        public SprogDecoderIdentifier(Dictionary<string, List<JmriDccDecoder>> decoderByManufacturer, List<NmraManufacturer> manufacturers, IMainUI mainUI)
        {
            _decoderByManufacturer = decoderByManufacturer;
            _manufacturers = manufacturers;
            _mainUiUsed = mainUI;
        }

        public void ReadIdentification(out string manufacturerFound, out List<JmriDccDecoder> decodersMatching)
        {
          // These defaults are what the caller gets on any failure: null and an empty list, or
          // whatever was added before an exception.
          manufacturerFound = null;
          decodersMatching = new List<JmriDccDecoder>();

          long lStatus;

          RegEditDccCenter regEdit = new RegEditDccCenter();
          SprogDevice sprogDevice = new SprogDevice();
          sprogDevice.PortName = regEdit.GetKeyValue<String>(RegKey.SprogSerialPortName);
          int iCvValue8;

          try
          {
            lStatus = sprogDevice.Init();
            // A nonzero status is handed to ThrowException, and the catch below logs the resulting
            // exception, so the remaining reads are skipped.
            if (lStatus != 0)
              sprogDevice.ThrowException(lStatus);

            int iCvValue7;
            lStatus = sprogDevice.ReadCV(7, out iCvValue7);
            if(lStatus != 0)
              sprogDevice.ThrowException(lStatus);

            _mainUiUsed.DisplayMainLogMessage(string.Format("CV 7 = {0}", iCvValue7), LogMsgType.Normal);

            lStatus = sprogDevice.ReadCV(8, out iCvValue8);
            if (lStatus != 0)
              sprogDevice.ThrowException(lStatus);

            _mainUiUsed.DisplayMainLogMessage(string.Format("CV 8 = {0}", iCvValue8), LogMsgType.Normal);

            // The first step is to find the manufacturer from the dictionary, not the JMRI manufacturer but the real name

            string manufacturerNameSearched;
            // A CV 8 value with no entry in the NMRA list leaves the name null, which leads to the
            // "key not found" log message.
            if (_manufacturers.Any(m => m.Code == iCvValue8))
              manufacturerNameSearched = _manufacturers.First(m => m.Code == iCvValue8).Name;
            else
              manufacturerNameSearched = null;


            if (_decoderByManufacturer != null && manufacturerNameSearched != null)
            {
              foreach (string manufacturerJmri in _decoderByManufacturer.Keys)
              {
                // Every matching key is scanned, so decoders from several keys can be combined,
                // and manufacturerFound ends as the last matching key.
                if (manufacturerJmri.ContainsNoCase(manufacturerNameSearched))
                {
                  manufacturerFound = manufacturerJmri;
                  
                  foreach(JmriDccDecoder decoder in _decoderByManufacturer[manufacturerJmri])
                  {
                    // Both bounds are inclusive, so CV 7 = 3 matches a decoder with range 1 to 5
                    // and also one with range 3 to 3.
                    if (decoder.VersionLowID <= iCvValue7 && decoder.VersionHighID >= iCvValue7)
                      decodersMatching.Add(decoder);
                  }
                }
              }

              // Logged as an error when no decoder under the matched keys covers the CV 7 value.
              if(decodersMatching.Count == 0)
                _mainUiUsed.DisplayMainLogMessage(App.Tr("dccIdentifierNoDecoderForMfg"), LogMsgType.Error);
              else
                _mainUiUsed.DisplayMainLogMessage(App.Tr("dccIdentifierSuccess"), LogMsgType.Success);
            }
            else
              _mainUiUsed.DisplayMainLogMessage(App.Tr("dccManufacturerIdentifierKeyNotFound"), LogMsgType.Error);
          }
          catch (Exception excep)
          {
            _mainUiUsed.DisplayMainLogMessage(excep.Message, LogMsgType.Fatal);
          }
          finally
          {
            // Runs in every case, including when Init failed.
            sprogDevice.Close();
          }
       }
    }
}
