using System;
using System.IO;
using System.Xml.Linq;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text;

using ElviMex.Utils;
using System.Windows;

namespace DccCenter
{
  /// <summary>
  /// Manages TCP communications with SmartRemote application (USE OF SINGLETON PATTERN)
  /// </summary>
  public class TcpSmartServer : Singleton<TcpSmartServer>
  {
    /// <summary>
    /// Prefix for the exception line logged ahead of the context message.
    /// </summary>
    private const string LOG_TAB = "> ";

    // Private members
    private Socket _serverListener; // Instance du Socket d'écoute en écoute sur un port donné

    /// <summary>
    /// Volatile because the server thread assigns it while Send and SendFile read it from the event
    /// handlers.
    /// </summary>
    private volatile Socket _currentClientSocket; // Instance du Socket permettant d'échanger avec un Client donné
    private Thread _threadServer;              // Thread qui execute la méthode du server qui écoute des clients.
    /// <summary>
    /// True means stopped; it starts true so IsRunning is false before InitAndStartServer.
    /// </summary>
    private volatile bool _stopServerThread;

    // Constructor
    public TcpSmartServer()
    {
      _stopServerThread = true;
    }

    // Private members
    private void DisplayMessageInMainUI(string message, LogMsgType type)
    {
      if (MainUiUsed == null)
        return;

      // Invoke blocks the calling thread until the UI thread has logged the message;
      // Application.Current must exist.
      Application.Current.Dispatcher.Invoke((Action)delegate
      {
        MainUiUsed.DisplayMainLogMessage(message, type);
      });
    }

    private void DisplayMessageInMainUI(string message, Exception excep)
    {
      if (MainUiUsed == null)
        return;

      Application.Current.Dispatcher.Invoke((Action)delegate
      {
        MainUiUsed.DisplayMainLogMessage(LOG_TAB + excep.Message, LogMsgType.Fatal);
        MainUiUsed.DisplayMainLogMessage(message, LogMsgType.Fatal);
      });
    }

    private XElement BuildAnswerBase()
    {
      XElement xmlRoot = new XElement("root",
        new XElement("errors"));

      return xmlRoot;
    }

    private XElement BuildAnswerSuccess()
    {
      return BuildAnswerBase();
    }

    private XElement BuildAnswerError(string message, string details)
    {
      XElement xmlRoot = BuildAnswerBase();
      
      XElement xmlErrors = xmlRoot.Element(XName.Get("errors"));
      xmlErrors.Add(new XElement("error", message));
      xmlErrors.Add(new XElement("error", details));
      
      return xmlRoot;
    }

    private XElement BuildAnswerError(string message)
    {
      XElement xmlRoot = BuildAnswerBase();

      XElement xmlErrors = xmlRoot.Element(XName.Get("errors")); // même si différents Xname pour look up, la reférence est la même pour add.
      xmlErrors.Add(new XElement("error", message));

      return xmlRoot;
    }

    private void Send(byte[] msg)
    {
      // Needs a connected client; the socket is closed once the SmartCommandReceived handler
      // returns, so answers must be sent from inside that handler.
      _currentClientSocket.Send(msg);
    }

    // Server Thread method
    private void ServerThread()
    {
      // Serves one client at a time: accept, read one XML message, raise the events, close.
      while (!_stopServerThread)
      {
        try
        {
          // Wait for new client access
          // a new socket is created by _serverListener when a client connects
          _currentClientSocket = _serverListener.Accept();
          byte[] buffer = new byte[1024];
          string strReceive = "";

          // Read all data (XML Text) until closing root element is met
          while (!_stopServerThread)
          {
            int iByteCount = _currentClientSocket.Receive(buffer);
            // Zero bytes means the peer closed; whatever arrived so far is still parsed.
            if (iByteCount == 0)
              break;
            strReceive += Encoding.UTF8.GetString(buffer, 0, iByteCount);
            // Reading stops at the first "</root>", so each connection carries one message.
            if (strReceive.IndexOf("</root>") > -1)
              break;
          }

          // Prevents thread execution that a data comes in
          if (DataReception != null)
          {
            // Raised before parsing, so it fires even when the text turns out invalid.
            DataReception(this, EventArgs.Empty);
          }

          // Try to parse receive XML text
          SmartCommand command = SmartCommand.ParseXML(strReceive);

          // Prevents thread execution that new Command is received
          if (SmartCommandReceived != null)
          {
            // Runs on the server thread, not the UI thread.
            SmartCommandReceived(this, command);
          }

        }
        // Catch the Exception that client has disconnected
        catch (SocketException socExcep)
        {
          // SocketException is normal if the client software has disconnected (it stop waiting command)
          if (socExcep.SocketErrorCode != SocketError.Interrupted)
            DisplayMessageInMainUI(App.Tr("tcpServerError"), socExcep);
        }
        catch (Exception exception)
        {
          DisplayMessageInMainUI(App.Tr("tcpServerError"), exception);
        }
        finally
        {
          // Close the client Socket
          if (_currentClientSocket != null && _currentClientSocket.Connected)
          {
            // Shutdown ends both directions before Close releases the socket.
            _currentClientSocket.Shutdown(SocketShutdown.Both);
            _currentClientSocket.Close();
          }
        }
      }
    }

    // Public methods

    public IPAddress HostIP
    {
      get
      {
        // First IPv4 address of the host, or null if it has none; every read does a fresh DNS
        // lookup.
        IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());

        foreach (IPAddress ipAddress in ipHostInfo.AddressList)
        {
          if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            return ipAddress;
        }
        return null;
      }
    }
    public void InitAndStartServer(int port)
    {
      try
      {
        
        IPAddress hostIP = HostIP;
        // Without an IPv4 address the server is not started; the exception is logged, not
        // rethrown.
        if(hostIP == null)
          throw new Exception(App.Tr("tcpServerNoIP"));
        

        // Create a new listenr and catch exception from socket here
        _serverListener = new Socket(hostIP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        // Set before Bind, so it keeps the requested port even when binding fails.
        PortUsed = port;

        // Bound the server to the host IPv4 address and listen connections
        IPEndPoint localEndPoint = new IPEndPoint(hostIP, port);
        _serverListener.Bind(localEndPoint);
        // Up to 10 pending connections queue while one client is served.
        _serverListener.Listen(10);

        // Prepare and start the server thread (hear data from client)
        _stopServerThread = false;
        // The stop flag is cleared first; otherwise the new thread would exit its loop at once.
        _threadServer = new Thread(this.ServerThread);
        _threadServer.Name = "TcpSmartServer Thread";
        _threadServer.Start();

        // Display the fact the socket has been opened
        DisplayMessageInMainUI(string.Format(App.Tr("tcpServerInitOK"), port), LogMsgType.Success);
      }
      catch (Exception excep)
      {
        DisplayMessageInMainUI(App.Tr("tcpServerInitFailed"), excep);
      }
    }

    public void StopServer()
    {
      // Closing the listener makes a blocked Accept fail with SocketError.Interrupted, which the
      // thread does not log.
      _stopServerThread = true;
      
      if (_serverListener != null)
        _serverListener.Close();
      
      if(_threadServer != null)
      {
        // Waits at most 5 s for the thread to end before aborting it.
        if(!_threadServer.Join(5000))
          _threadServer.Abort();
      }

      DisplayMessageInMainUI(App.Tr("tcpServerStop"), LogMsgType.Normal);
    }

    // Send answer to the SmartRemote
    public void SendAnswerSuccess()
    {
      XElement xmlAnswer = BuildAnswerSuccess();
      Send(Encoding.UTF8.GetBytes(xmlAnswer.ToString()));
    }

    public void SendAnswerError(string errMsg)
    {
      XElement xmlAnswer = BuildAnswerError(errMsg);
      Send(Encoding.UTF8.GetBytes(xmlAnswer.ToString()));
    }

    public void SendAnswerSuccessWithData(XElement elmtData)
    {
      XElement xmlAnswer = BuildAnswerSuccess();
      xmlAnswer.Add(elmtData);

      byte[] arrayData = Encoding.UTF8.GetBytes(xmlAnswer.ToString());
      Send(arrayData);
    }

    // Public methods for file transfert
    public void SendFile(string filePath)
    {
      // Sends the raw file bytes with no XML wrapping; it needs the live client socket.
      _currentClientSocket.SendFile(filePath);
    }

    // Events for data reception and command parsing
    public event EventHandler<SmartCommand> SmartCommandReceived;
    public event EventHandler DataReception;

    // Accessors
    public bool IsRunning
    {
      // Reflects only the stop flag, not whether the thread is alive.
      get { return !_stopServerThread; }
    }

    /// <summary>
    /// Save the port used by DccCenter for future uses when it's not possible to give it in method calls.
    /// </summary>
    public int PortUsed
    {
      get;
      private set;
    }

    public IMainUI MainUiUsed
    {
      get;
      set;
    }
  }

}
