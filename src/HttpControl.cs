namespace PriviTo
{
    public class HttpControl
    {
        public void Start()
        {
        }
    }
}
