namespace Quaretix.InShop.Modules
{

  /// <summary>
  /// tato trida vyjadruje odpoved na konkretni systemovou zpravu
  /// </summary>
  public class UserAnswer
  {
    /// <summary>
    /// Built this way, ActionParams stays null.
    /// </summary>
    public UserAnswer(string action, string actionCode,
                      string actionTextCode)
    {
      Action = action;
      ActionCode = actionCode;
      ActionTextCode = actionTextCode;
    }
    //************************** moznosti odpovedi ***************************
    /*
    TRUE, YES, ANO  nebo  UNDO - mozne odpovedi vyradit vsechny nastroje !!!
    */
    public UserAnswer(string action, string actionCode,
                      string actionTextCode, string actionParams)
       : this(action, actionCode, actionTextCode)
    {
      ActionParams = actionParams;
    }
    //******************** tady zacinaji informace o odpovedi ******************
    //****  vlastni text odpovedi do vystupniho HTML/XML - nacitany z konfigurace ***
    public string Action;
    //*** pro snazsi programovani akce pri odpovedi na uzivatelsky dotaz
    public string ActionCode;
    //***** tento textovy retezec - zastupne odpoved, je zobrazen v browseru uzivateli
    public string ActionTextCode;
    //******* specalni parametry k odpovedi - treba obrazky, vedlejsi akce atd ********
    public string ActionParams;
  }

  /// <summary>
  /// A system message together with its possible answers. MessageCode ties a returned answer back
  /// to this message.
  /// </summary>
  public class SystemMessageWithAnswers
  {
    //******************** tady zacinaji informace o odpovedih ******************
    //**** pole moznych odpovedi ***
    public UserAnswer[] Answers;
    //* messageCode pro identifikaci zpet, kterou systemovou zpravu user odpovedel *
    public string MessageCode;
    //**** textova reprezentace vypisu zakladni systemove zpravy ***
    public string Message;

    //*******************  konstruktory tridy *******************
    public SystemMessageWithAnswers(string code, string msg, params UserAnswer[] answers)
    {
      // With no answers passed, Answers is an empty array. An explicit null argument leaves it
      // null.
      Answers = answers;
      MessageCode = code;
      Message = msg;
    }
  }

}
