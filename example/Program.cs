/*
 * Shows the FreeHand helpers in turn: it makes a random 16-character key and IV, stores the key in
 * the registry under "example" and reads it back, logs the processor id and taskbar, then encrypts
 * and decrypts a sample text.
 */
using FreeHand;

class Program
{
    static void Main()
    {
        string key = Funcs.GetRandomString(16);
        string iv = Funcs.GetRandomString(16);
        Funcs.log("random string: " + Funcs.GetRandomString(8));
        Funcs.log("processor id: " + Funcs.getCPUID());
        Funcs.setRegistry("example", key);
        Funcs.log("setting read back: " + Funcs.getRegistry("example"));
        Funcs.log("taskbar: " + Funcs.GetTaskBarLocation() + ", height " + Funcs.GetTaskBarHeight());
        CryptoMaster crypto = new CryptoMaster();
        string secret = crypto.Encrypt("Hello, FreeHand", key, iv);
        Funcs.log("encrypted: " + secret);
        Funcs.log("decrypted: " + crypto.Decrypt(secret, key, iv));
    }
}
