namespace TaltaZo
{
    /// <summary>The PropertyManager page's callback target (UserPMPage hands it to the page); the page's events need no answer here.</summary>
    public class PMPHandler
    {
        public SwAddin userAddin;

        public PMPHandler(SwAddin addin)
        {
            userAddin = addin;
        }
    }
}
