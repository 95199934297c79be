// Billing stand-in: the phone's app store can't be had here, so every purchase answers unpaid
// (InAppResult.FAIL) and no money is taken.
public class InAppManager
{
    public static InAppManager instance = new InAppManager();

    public void Init() { }

    public void CallInAppPayment(int productIndex, InappResultFuncion callback)
    {
        callback(InAppResult.FAIL, "", "");
    }
}
