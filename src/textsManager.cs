/*
 * Fills the app's on-screen labels with localized strings from SmartLocalization's
 * LanguageManager. On Start it subscribes a handler to the manager's language-change event, then
 * selects the device culture if it is supported and English otherwise. The handler runs when the
 * manager reports that change and writes one looked-up string into each referenced Text. Any later
 * language change repeats the fill, and OnDestroy removes the subscription. The only state
 * involved is the Text objects wired in the inspector and the manager singleton.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SmartLocalization;
using UnityEngine.UI;

public class textsManager : MonoBehaviour
{
	 /// <summary>
	 /// Labels across the app's screens, named by screen prefix: title, main, audio, selection,
	 /// write, reading, exos, vocab and panel. Each must be assigned in the inspector.
	 /// OnChangeLanguage overwrites all of them, so any text typed into them in the editor is
	 /// replaced at startup.
	 /// </summary>
	 public Text _titleStartText;
    public Text _titleNewsText;
    public Text _mainAlphabetText;
    public Text _mainVocabText;
    public Text _mainExoText;
    public Text _mainAboutText;
    public Text _mainBackText;
    public Text _mainScrollText;
    public Text _mainAboutBackText;
    public Text _mainAboutScrollText;
    public Text _audioInfoText;
    public Text _audioBackText;
    public Text _selectionIntroText;
    public Text _selectionInfoText;
    public Text _selectionBackText;
    public Text _selectionIntroBackText;
    public Text _selectionIntroScrollText;
    public Text _selectionInfoBackText;
    public Text _selectionInfoScrollText;
    public Text _writeReplayText;
    public Text _writeInfoText;
    public Text _writeEraseText;
    public Text _writeBackText;
    public Text _writeInfoBackText;
    public Text _writeInfoScrollText;
    public Text _audioInfoBackText;
    public Text _audioInfoScrollText;
    public Text _readingInfoText;
    public Text _readingBackText;
    public Text _readingIsolatedText;
    public Text _readingTranslitText;
    public Text _readingInitText;
    public Text _readingMidText;
    public Text _readingFinalText;
    public Text _readingLetterNameText;
    public Text _readingArabicNameText;
    public Text _readingInfoBackText;
    public Text _readingInfoScrollText;
    public Text _exosMainBackText;
    public Text _exosMainReadingText;
    public Text _exosMainListeningText;
    public Text _exosMainScrollText;
    public Text _exosReadingTitleText;
    public Text _exosReadingBackText;
    public Text _exosReadingIsolatedText;
    public Text _exosReadingInitialText;
    public Text _exosReadingMiddleText;
    public Text _exosReadingFinalText;
    public Text _exosReadingScoreText;
    public Text _exosListeningBackText;
    public Text _exosListeningTitleText;
    public Text _exosListeningScoreText;
    public Text _vocabBackText;
    public Text _panel10BackText;
    public Text _panel10HeaderText;
    public Text _panel20BackText;
    public Text _panel20HeaderText;
    private void Start()
    {
        LanguageManager thisLanguageManager = LanguageManager.Instance;

        // Subscribing before calling ChangeLanguage matters because the first fill happens only
        // through this event. Swapping the order would leave the labels unfilled until the next
        // language change.
        thisLanguageManager.OnChangeLanguage += OnChangeLanguage;
        // A null result means the device language has no matching translation, so "en" is used as
        // the fallback and English is expected to exist among the project's languages.
        SmartCultureInfo systemLanguage = thisLanguageManager.GetDeviceCultureIfSupported();
        if (systemLanguage != null)
        {
            thisLanguageManager.ChangeLanguage(systemLanguage);

        }
        else
        {
            thisLanguageManager.ChangeLanguage("en");
        }
    }

    /// <summary>
    /// Removes the handler so the manager, which can outlive this component, no longer calls back
    /// into a destroyed object. HasInstance is checked first so that no manager is touched when
    /// none exists, as can happen when everything is torn down together.
    /// </summary>
    private void OnDestroy()
    {
        if (LanguageManager.HasInstance)
            LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
    }
    /// <summary>
    /// Runs on every language change, including the initial one from Start. The assignments run in
    /// order, so one unassigned Text field throws at its line and every label after it keeps its
    /// old text. Several keys are shared: "back" feeds every back button, "info" the info buttons,
    /// "score" both exercise scores and "tapWord" both panel headers. Editing one entry in the
    /// localization data therefore changes all of those labels at once.
    /// </summary>
    void OnChangeLanguage(LanguageManager thisLgManager)

    {
        _titleStartText.text = thisLgManager.GetTextValue("start") ;
        _titleNewsText.text = thisLgManager.GetTextValue("Iqra.News") ;
        _mainAlphabetText.text = thisLgManager.GetTextValue("part1") ;
        _mainVocabText.text = thisLgManager.GetTextValue("vocabulary");
        _mainExoText.text = thisLgManager.GetTextValue("part2") ;
        _mainAboutText.text = thisLgManager.GetTextValue("part3") ;
        _mainBackText.text = thisLgManager.GetTextValue("back") ;
        _mainScrollText.text = thisLgManager.GetTextValue("intro") ;
        _mainAboutBackText.text = thisLgManager.GetTextValue("back") ;
        _mainAboutScrollText.text = thisLgManager.GetTextValue("palmgrove") ;
        _audioInfoText.text = thisLgManager.GetTextValue("info");
        _audioBackText.text = thisLgManager.GetTextValue("back") ;
        _selectionIntroText.text = thisLgManager.GetTextValue("general") ;
        _selectionInfoText.text = thisLgManager.GetTextValue("info") ;
        _selectionBackText.text = thisLgManager.GetTextValue("back") ;
        _selectionIntroBackText.text = thisLgManager.GetTextValue("back") ;
        _selectionIntroScrollText.text = thisLgManager.GetTextValue("general_intro") ;
        _selectionInfoBackText.text = thisLgManager.GetTextValue("back") ;
        _selectionInfoScrollText.text = thisLgManager.GetTextValue("infotextpart1") ;
        _writeBackText.text = thisLgManager.GetTextValue("back") ;
        _writeReplayText.text = thisLgManager.GetTextValue("replay") ;
        _writeInfoText.text = thisLgManager.GetTextValue("info") ;
        _writeEraseText.text = thisLgManager.GetTextValue("erase") ;
        _writeInfoBackText.text = thisLgManager.GetTextValue("back");
        _writeInfoScrollText.text = thisLgManager.GetTextValue("infowriting") ;
        _audioInfoBackText.text = thisLgManager.GetTextValue("back") ;
        _audioInfoScrollText.text = thisLgManager.GetTextValue("infolistening") ;
        _readingBackText.text = thisLgManager.GetTextValue("back") ;
        _readingInfoText.text = thisLgManager.GetTextValue("info") ;
        _readingIsolatedText.text = thisLgManager.GetTextValue("isolatedform") ;
        _readingTranslitText.text = thisLgManager.GetTextValue("transliteration");
        _readingInitText.text = thisLgManager.GetTextValue("initialform") ;
        _readingMidText.text = thisLgManager.GetTextValue("middleform");
        _readingFinalText.text = thisLgManager.GetTextValue("finalform") ;
        _readingLetterNameText.text = thisLgManager.GetTextValue("foreignname") ;
        _readingArabicNameText.text = thisLgManager.GetTextValue("arabicname") ;
        _readingInfoBackText.text = thisLgManager.GetTextValue("back") ;
        _readingInfoScrollText.text = thisLgManager.GetTextValue("inforeading");
		_exosMainBackText.text = thisLgManager.GetTextValue("back");
        _exosMainReadingText.text = thisLgManager.GetTextValue("reading_training");
        _exosMainListeningText.text = thisLgManager.GetTextValue("listening_training");
        _exosMainScrollText.text = thisLgManager.GetTextValue("difficulty");
        _exosReadingBackText.text = thisLgManager.GetTextValue("back");
        _exosReadingTitleText.text = thisLgManager.GetTextValue("read_question");
        _exosReadingIsolatedText.text = thisLgManager.GetTextValue("isolated");
        _exosReadingInitialText.text = thisLgManager.GetTextValue("initial");
        _exosReadingMiddleText.text = thisLgManager.GetTextValue("middle");
        _exosReadingFinalText.text = thisLgManager.GetTextValue("final_form");
        _exosReadingScoreText.text = thisLgManager.GetTextValue("score");
        _exosListeningBackText.text = thisLgManager.GetTextValue("back");
        _exosListeningTitleText.text = thisLgManager.GetTextValue("listen_question");
        _exosListeningScoreText.text = thisLgManager.GetTextValue("score");
        _vocabBackText.text = thisLgManager.GetTextValue("back");
        _panel10BackText.text = thisLgManager.GetTextValue("back");
        _panel10HeaderText.text = thisLgManager.GetTextValue("tapWord");
        _panel20BackText.text = thisLgManager.GetTextValue("back");
        _panel20HeaderText.text = thisLgManager.GetTextValue("tapWord");
     }

    /// <summary>
    /// Empty; labels change only through the language-change handler, never per frame.
    /// </summary>
    private void Update()
    {
    }
}
