/*
 * Talks HTTP/1.1 to a decoder over a raw TCP socket. Each public call opens a connection, sends
 * one GET request with Basic authorization, reads the whole reply into resData, checks its status
 * and closes the socket. ReadDecorder downloads an XML document and writes its body to a file.
 * SwitchLayout sends a layout number as a query parameter and also checks a result code inside the
 * reply body. The private steps must run in the order ConnectHost, SendCommand, RcvResponse and
 * then a Chk method, because each one uses the socket or resData left by the step before. Expected
 * failures show a message box and return false; other exceptions are logged, the socket is closed
 * and the exception is rethrown.
 */
namespace VN_D5_SwitchScreen
{
  using System;
  using System.IO;
  using System.Net;
  using System.Net.Sockets;
  using System.Text;
  using System.Windows.Forms;

  public class SocketCom
  {
    /// <summary>
    /// Holds the whole decoded reply from the last RcvResponse, headers included. The Chk methods
    /// and ReadDecorder parse it, so it only has meaning after a successful receive.
    /// </summary>
    private string resData = string.Empty;
    /// <summary>
    /// Replaced on every ConnectHost call and shared by the send and receive steps of one request.
    /// </summary>
    private Socket sock;

    /// <summary>
    /// Returns false, after closing the socket, when any step fails or when the file is locked by
    /// another process; other write errors are logged and rethrown.
    /// </summary>
    public bool ReadDecorder(DecorderInf decorder, string fileName)
    {
      if (decorder == null || string.IsNullOrEmpty(fileName))
        return false;
      if (!this.ConnectHost(decorder.DecIP, decorder.PortNo))
      {
        this.ReleaseSocket();
        return false;
      }
      string basicString = this.GetBasicString(decorder.UserName, decorder.Password);
      string headerEnd = Environment.NewLine + Environment.NewLine;
      // The request ends with a blank line, so the header block is terminated and no body is sent.
      // It asks the decoder to close the connection, which ends the response that RcvResponse reads.
      string cmd = "GET /newlang1/VN-D5.xml HTTP/1.1" + Environment.NewLine + "Host: " + decorder.DecIP + Environment.NewLine + "Connection: close" + Environment.NewLine + "Authorization: Basic " + basicString + headerEnd;
      if (!this.SendCommand(cmd))
      {
        this.ReleaseSocket();
        return false;
      }
      if (!this.RcvResponse())
      {
        this.ReleaseSocket();
        return false;
      }
      if (!this.ChkCGIResponse())
      {
        this.ReleaseSocket();
        return false;
      }
      // The body starts after the first blank line, which ends the headers.
      string body = this.resData.Substring(checked (this.resData.IndexOf(headerEnd) + headerEnd.Length));
      // Each pass cuts the text from its last line break onward, so two passes drop the last two
      // lines: "A", NewLine, "B", NewLine, "C", NewLine becomes "A", NewLine, "B". The body needs
      // at least two line breaks, or Substring throws.
      for (int index = 0; index < 2; ++index)
        body = body.Substring(0, body.LastIndexOf(Environment.NewLine));
      try
      {
        // Passing false overwrites an existing file instead of appending to it.
        using (StreamWriter streamWriter = new StreamWriter(fileName, false))
          streamWriter.Write(body);
      }
      catch (IOException)
      {
        MessageBox.Show("別のプロセスで使用中の為" + Environment.NewLine + fileName + "に保存できませんでした。", "ファイル保存失敗", MessageBoxButtons.OK);
        this.ReleaseSocket();
        return false;
      }
      catch (Exception ex)
      {
        CommonClass.LogOutput(ex.ToString());
        this.ReleaseSocket();
        throw;
      }
      this.ReleaseSocket();
      return true;
    }

    /// <summary>
    /// The value of no goes into the query string as it is, so no = "3" requests
    /// /api/param?video.output.layout=3.
    /// </summary>
    public bool SwitchLayout(DecorderInf decorder, string no)
    {
      if (decorder == null || string.IsNullOrEmpty(no))
        return false;
      if (!this.ConnectHost(decorder.DecIP, decorder.PortNo))
      {
        this.ReleaseSocket();
        return false;
      }
      string basicString = this.GetBasicString(decorder.UserName, decorder.Password);
      string headerEnd = Environment.NewLine + Environment.NewLine;
      string cmd = "GET /api/param?video.output.layout=" + no + " HTTP/1.1" + Environment.NewLine + "Host: " + decorder.DecIP + Environment.NewLine + "Connection: close" + Environment.NewLine + "Authorization: Basic " + basicString + headerEnd;
      if (!this.SendCommand(cmd))
      {
        this.ReleaseSocket();
        return false;
      }
      if (!this.RcvResponse())
      {
        this.ReleaseSocket();
        return false;
      }
      // Success needs both the HTTP status and the layout result inside the body to be 200.
      if (!this.ChkAPIResponse())
      {
        this.ReleaseSocket();
        return false;
      }
      this.ReleaseSocket();
      return true;
    }

    /// <summary>
    /// Waits at most 10 seconds for the connection. On a timeout or a refused connect it shows a
    /// message, logs the address and returns false, and the caller closes the socket. An ip that
    /// IPAddress.Parse cannot read throws; that exception is logged and rethrown.
    /// </summary>
    private bool ConnectHost(string ip, int port)
    {
      if (string.IsNullOrEmpty(ip))
        return false;
      try
      {
        this.sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        IAsyncResult asyncResult = this.sock.BeginConnect(IPAddress.Parse(ip), port, null, null);
        if (asyncResult.AsyncWaitHandle.WaitOne(10000) && this.sock.Connected)
          return true;
        MessageBox.Show("デコーダーへの接続に失敗しました。" + Environment.NewLine + "IPアドレス、ポート番号を確認してください。", "接続エラー");
        CommonClass.LogOutput("接続済みの呼び出し先が一定の時間を過ぎても正しく応答しなかったため、接続できませんでした。または接続済みのホストが応答しなかったため、確立された接続は失敗しました。 " + ip + ":" + port);
        return false;
      }
      catch (Exception ex)
      {
        CommonClass.LogOutput(ex.ToString());
        this.ReleaseSocket();
        throw;
      }
    }

    /// <summary>
    /// Builds the Basic credential as Base64 of "user:password"; user "u" with password "p" gives
    /// "dTpw". A null name or password gives an empty credential.
    /// </summary>
    private string GetBasicString(string username, string password)
    {
      if (username == null || password == null)
        return string.Empty;
      return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", username, password)));
    }

    /// <summary>
    /// A partial send shows a message and returns false without closing the socket, which is left
    /// to the caller.
    /// </summary>
    private bool SendCommand(string cmd)
    {
      if (string.IsNullOrEmpty(cmd))
        return false;
      try
      {
        byte[] bytes = Encoding.UTF8.GetBytes(cmd);
        this.sock.SendTimeout = 10000;
        if (this.sock.Send(bytes, bytes.Length, SocketFlags.None) != bytes.Length)
        {
          MessageBox.Show("送信に失敗しました。", "接続エラー");
          return false;
        }
      }
      catch (Exception ex)
      {
        CommonClass.LogOutput(ex.ToString());
        this.ReleaseSocket();
        throw;
      }
      return true;
    }

    /// <summary>
    /// Each read fills up to 64 KiB, and chars is sized for the most characters that many bytes can
    /// decode to.
    /// </summary>
    private bool RcvResponse()
    {
      this.resData = string.Empty;
      byte[] buffer = new byte[65536];
      char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
      Decoder decoder = Encoding.UTF8.GetDecoder();
      try
      {
        this.sock.ReceiveTimeout = 10000;
        // Reads until the peer closes the connection, which the request asks for; a 10 second
        // receive timeout throws.
        while (true)
        {
          int length = this.sock.Receive(buffer, buffer.Length, SocketFlags.None);
          // One decoder for all chunks keeps a multibyte character split across two reads whole.
          if (length != 0)
            this.resData += new string(chars, 0, decoder.GetChars(buffer, 0, length, chars, 0));
          else
            break;
        }
      }
      catch (Exception ex)
      {
        CommonClass.LogOutput(ex.ToString());
        this.ReleaseSocket();
        throw;
      }
      // A connection that closes without sending any bytes counts as no response.
      if (this.resData.Length >= 1)
        return true;
      MessageBox.Show("デコーダーからの応答がありません。", "応答なし");
      CommonClass.LogOutput("レスポンスを受信できませんでした。");
      return false;
    }

    /// <summary>
    /// Reads the three characters after "HTTP/1.1 " on the first line, so "HTTP/1.1 401
    /// Unauthorized" gives 401. A status line that is too short or not numeric throws; the
    /// exception is logged and rethrown.
    /// </summary>
    private bool ChkCGIResponse()
    {
      if (string.IsNullOrEmpty(this.resData))
        return false;
      try
      {
        int status = Convert.ToInt32(this.resData.Replace(Environment.NewLine, "\n").Split('\n')[0].Substring(checked ("HTTP/1.1".Length + 1), 3));
        switch (status)
        {
          case 200:
            return true;
          case 401:
            MessageBox.Show("認証に失敗しました。" + Environment.NewLine + "ユーザー名、パスワードを確認してください。", "認証エラー");
            break;
          case 409:
            MessageBox.Show("VN-D5は指定されたパラメータに対応していません。", "応答エラー");
            break;
          default:
            MessageBox.Show("応答エラーが返されました。ステータスコード：" + status, "応答エラー");
            break;
        }
        return false;
      }
      catch (Exception ex)
      {
        CommonClass.LogOutput(ex.ToString());
        this.ReleaseSocket();
        throw;
      }
    }

    /// <summary>
    /// Parses the HTTP status the same way as ChkCGIResponse. On 200 it also reads the three
    /// characters after "video.output.layout&amp;" in the body, so "video.output.layout&amp;503"
    /// gives 503.
    /// </summary>
    private bool ChkAPIResponse()
    {
      if (string.IsNullOrEmpty(this.resData))
        return false;
      try
      {
        int status = Convert.ToInt32(this.resData.Replace(Environment.NewLine, "\n").Split('\n')[0].Substring(checked ("HTTP/1.1".Length + 1), 3));
        switch (status)
        {
          case 200:
            string headerEnd = Environment.NewLine + Environment.NewLine;
            string body = this.resData.Substring(checked (this.resData.IndexOf(headerEnd) + headerEnd.Length));
            int layoutStatus = Convert.ToInt32(body.Substring(checked (body.IndexOf("video.output.layout&") + "video.output.layout&".Length), 3));
            switch (layoutStatus)
            {
              case 200:
                return true;
              case 404:
                MessageBox.Show("指定されたカメラ/ビュー/シーケンシャルは登録されていません。", "応答エラー");
                break;
              case 503:
                MessageBox.Show("設定モード中は画面切り替えはできません。", "応答エラー");
                break;
              default:
                MessageBox.Show("応答エラーが返されました。ステータスコード：" + layoutStatus, "応答エラー");
                break;
            }
            break;
          case 401:
            MessageBox.Show("認証に失敗しました。" + Environment.NewLine + "ユーザー名、パスワードを確認してください。", "認証エラー");
            break;
          case 409:
            MessageBox.Show("VN-D5は指定されたパラメータに対応していません。", "応答エラー");
            break;
          default:
            MessageBox.Show("応答エラーが返されました。ステータスコード：" + status, "応答エラー");
            break;
        }
        return false;
      }
      catch (Exception ex)
      {
        CommonClass.LogOutput(ex.ToString());
        this.ReleaseSocket();
        throw;
      }
    }

    /// <summary>
    /// Does nothing before the first connect. The field keeps pointing at the closed socket until
    /// the next ConnectHost call replaces it.
    /// </summary>
    private void ReleaseSocket()
    {
      if (this.sock == null)
        return;
      this.sock.Close();
    }
  }
}
