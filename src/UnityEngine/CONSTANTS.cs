/*
 * Defines the game's shared sets of named constants and one delegate type, none of which hold any
 * logic. They cover game and screen phases, the player and enemy states, camera moves, tutorial
 * steps, sound clips and images. Each enum gets its integer values from declaration order,
 * starting at zero. As a result, the first member of each enum is also its default value.
 * Inserting, removing or reordering members shifts every later value, which matters anywhere a
 * value is cast to or from an int, stored, or matched against a list kept in the same order.
 */
using UnityEngine;
using LitJson;

namespace UnityEngine
{
    /// <summary>
    /// NONE is listed first, so it is 0 and is the value an uninitialised INGAME_STATES field
    /// holds.
    /// </summary>
    public enum INGAME_STATES
    {
        NONE,
        GAMEPLAY,
        GAMEFINISHED
    }

   
   
    /// <summary>
    /// FINALDEATH is 0, so an uninitialised field of this type reads as FINALDEATH rather than IDLE
    /// (6).
    /// </summary>
    public enum AKSHAYSTATES
    {
        FINALDEATH,
        GETUP,
        HURTBACK,
        HURTSTOMACH,
        HURTHEAD,
        BLOCK,
        IDLE,
        RUNNING,
        MOVELEFT,
        MOVERIGHT,
        SLIDING,
        JUMP,
        /// <summary>
        /// DEATH here is 12 while ENEMY_STATES.DEATH is 0, so converting a state from one enum to
        /// the other through its int value does not keep the same name.
        /// </summary>
        DEATH,
        LEVEL_END,

        /// <summary>
        /// Numbering carries on across the blank line: LEVEL_END is 13, so PUNCH is 14 and
        /// JUMPANDHIT2 is 22.
        /// </summary>
        PUNCH,
        DOUBLE_PUNCH,
        WALKING,
        KICK,
        FLYINGKICK,
        JUMPANDHIT,
        JUMPANDHIT1,
        THROWINGCIRCULAR,
        JUMPANDHIT2

    }

    /// <summary>
    /// DEATH comes first, so it is 0 and is the default for a new ENEMY_STATES field or array
    /// element.
    /// </summary>
    public enum ENEMY_STATES
    {
        DEATH,
        BLOCK,
        HURTFROMKICK,
        HURTFROMKICK1,
        HURTSTOMACH,
        ROUNDKICK,
        MOVELEFT,
        MOVERIGHT,
        FALLINGFRONT,
        SLIDING,

        /// <summary>
        /// The count continues after SLIDING (9), so IDLE is 10.
        /// </summary>
        IDLE,
        RUN,
        WALK,
        PUNCH_1,
        PUNCH_2,
        DOUBLE_PUNCH,
        KICK,
        JUMP_KICK,
        DEATH_FAR,
        DEATH_NEAR,
        HURT,
        HARD_HURT,
        HARD_HURT_KICK,
        HARD_HURT_PUNCH,
        JUMP,
        COMBO_GRAB_LEG_HURT,
        COMBO_2_HURT,
        COMBO_3_HURT,
        COMBO_3_KICK_HURT,
        COMBO_3_NO_KICK_HURT,
        COMBO_4_HURT,
        COMBO_4_KICK_HURT_1,
        COMBO_4_NO_KICK_HURT_1,
        COMBO_4_KICK_HURT_2,
        COMBO_4_NO_KICK_HURT_2,
        COMBO_5_HURT,
        COMBO_5_KICK_HURT,
        COMBO_5_NO_KICK_HURT,
        COMBO_6_HURT,
        FALL_BACK,
        GET_UP,
        SOMER_SAULT,
        ROUND_OFF_BACK,
        BLOCK_COMBO,
        PUNCH_3,
        KICK1
    }

    /// <summary>
    /// RUNNING is 0 and the default; these names also appear in AKSHAYSTATES but with other values,
    /// where RUNNING is 7.
    /// </summary>
    public enum CAMERASTATES
    {
        RUNNING,
        MOVELEFT,
        MOVERIGHT

    }
    /// <summary>
    /// Any parameterless method returning void can be assigned to it, and handlers combined with +=
    /// are all called, in order, by one invocation.
    /// </summary>
    public delegate void CurrentState();

    /// <summary>
    /// STORE is 0, so the default value is STORE rather than a splash or menu screen; the count
    /// ends with EXIT at 20.
    /// </summary>
    public enum GAME_STATE
    {
        STORE,
        SPLASH1,
        LOGO1,
        STORYBOARD,
        SPLASH,
        LOGO,
        MAIN_MENU,
        AFTERSPLASH,
        SETTINGS,
        HELP,
        GAMEMODE,
        CREDITS,
        INGAME,
        LEVELSELECTION,
        LEVELCOMPLETE,
        PAUSEMENU,
        TEXTPOPUP,
        LOADING,
        GAMEDECISION,
        TOSS,
        EXIT
    }
    /// <summary>
    /// OFF_TUTORIAL is 0, so the default value means no tutorial step is set.
    /// </summary>
    public enum TUTORIAL
    {
        OFF_TUTORIAL,
        PUNCH_BUTTON_TUTORIAL,
        KICK_BUTTON_TUTORIAL
    }
    /// <summary>
    /// BG1 is 0 and BG is 2; if these values index a list of clips, that list must follow this
    /// exact order.
    /// </summary>
    public enum SOUND_CLIP
    {
        BG1,
        BUTTON_CLICK,
        BG,
        CARD_MOVE,
        CARD_SEEN,
        PUNCH,
        KICK,
        HARDPUNCH,
        BODYHIT,
        POPUPSOUND
    }

    /// <summary>
    /// Values run from 0 in this order, and the ACTIVE and NORMAL pairs are not ordered the same
    /// way throughout. For example, BTN_REMOVE_ADS_NORMAL is 0 and BTN_REMOVE_ADS_ACTIVE is 1, yet
    /// BTN_RS_ACTIVE is 4 and BTN_RS_NORMAL is 5. So one variant cannot be reached by adding or
    /// subtracting one from the other.
    /// </summary>
    public enum IMAGE_TYPE
    {
        BTN_REMOVE_ADS_NORMAL,
        BTN_REMOVE_ADS_ACTIVE,
        TEXT_CHARACTERS,
        TEXT_SMALLLOGO,
        BTN_RS_ACTIVE,
        BTN_RS_NORMAL,
        BTN_MM_ACTIVE,
        BTN_MM_NORMAL,
        TEXT_EXT_TITLE,
        TEXT_PAUSE_POPUP,
        TEXT_POPUP1,
        BTN_100CARDS_ACTIVE,
        BTN_100CARDS_NORMAL,
        TEXT_NOTIFY,
        TEXT_05_POWERUPS,
        TEXT_10_POWERUPS,
        TEXT_20_POWERUPS,
        TEXT_STORE,
        TEXT_FAKE1,
        BUY_10_ACTIVE,
        BUY_10_NORMAL,
        BUY_20_ACTIVE,
        BUY_20_NORMAL,
        BUY_30_ACTIVE,
        BUY_30_NORMAL,
        TEXT_LOCK,
        TEXT_SPLASH,
        TEXT_SPLASH2,
        BTN_BLOCK_ACTIVE,
        BTN_BLOCK_NORMAL,
        TEXT_HELP1,
        BTN_RESTART_NORMAL,
        BTN_RESTART_ACTIVE,
        TEXT_ENEMYHEALTHBAR,
        TEXT_ENEMYHEALTHGREEN,
        TEXT_ENEMYCOUNT,
        TEXT_HEALTHGREEN,
        TEXT_HEALTHBAR,
        BTN_POWERUP_NORMAL,
        BTN_POWERUP_ACTIVE,
        TEXT_STORY,
        TEXT_SELTAVEX2,
        TEXT_SWIPERIGHTHAND,
        TEXT_SWIPEUPHAND,
        TEXT_SWIPEDOWN,
        TEXT_SWIPELEFT,
        TEXT_SWIPERIGHT,
        TEXT_SWIPEUP,
        TEXT_SELTAVEX1,

        /// <summary>
        /// Lowercase names such as loading1 are ordinary members; ToString returns them exactly as
        /// written, and Enum.Parse matches case by default.
        /// </summary>
        loading1,
        TEXT_SPLASH1,
        TEXT_QUADAREX,
        TEXT_ALBENIA,
        loading2,
        loading3,
        loading4,
        loading5,
        TEXT_LEVEL1,
        TEXT_LEVEL2,
        TEXT_LEVEL3,
        BTN_ON_OFF,
        BTN_MUSIC_ON,
        TEXT_LEVELSELECTION_TITLE,
        TEXT_TITLEMAINMENU,
        TEXT_TITLE_SETTING,
        TEXT_SELTAVEX,
        TEXT_TITLE,
         BTN_CREDITS_NORMAL,
        BTN_CREDITS_ACTIVE,
        TEXT_AFTERSPLASH,
        TEXT_MAINMENU,
        BTN_PLAY_NORMAL,
        BTN_PLAY_ACTIVE,
        BTN_SETTINGS_NORMAL,
        BTN_SETTINGS_ACTIVE,
        BTN_HELP_NORMAL,
        BTN_HELP_ACTIVE,
        BTN_ABOUTUS_NORMAL,
        BTN_ABOUTUS_ACTIVE,
        BTN_PRIVACY_ACTIVE,
        BTN_PRIVACY_NORMAL,
        TEXT_HELP,
        BTN_BACK_NORMAL,
        BTN_BACK_ACTIVE,

        TEX_ABOUTUS_BG,
        TEXT_CREDITS,
        TEX_MUZ_SOUND,
        TEX_STRIP_BLUE,
        TEX_MUSIC,
        TEX_STRIP_ORG,
        TEX_SOUND,
        TEXT_LOADING,
        TEXT_LEVEL_NORMAL,
        TEXT_LEVEL_ACTIVE,
        TEXT_FAKESCREEN,
        TEXT_FACE,
        BTN_PAUSE_NORMAL,
        BTN_PAUSE_ACTIVE,
        BTN_ARROW_LEFT_NORMAL,
        BTN_ARROW_LEFT_ACTIVE,
        BTN_ARROW_RIGHT_NORMAL,
        BTN_ARROW_RIGHT_ACTIVE,
        TEXT_LIFEBAR_BG,
        TEXT_LIFEBAR,
        TEXT_GRADIENT,
        BTN_MAINMENU_NORMAL,
        BTN_MAINMENU_ACTIVE,
        BTN_RESUME_NORMAL,
        BTN_RESUME_ACTIVE,
        TEXT_PAUSEPOPUP,
        TEXT_PAUSETEXT,
        TEXT_ABOUTUSTEXT,
        TEXT_ABOUTUSPOPUP,
        BTN_LEVEL1_ACTIVE,
        BTN_LEVEL1_NORMAL,
        BTN_LEVEL2_ACTIVE,
        BTN_LEVEL2_NORMAL,
        BTN_LEVEL3_ACTIVE,
        BTN_LEVEL3_NORMAL,
        BTN_LEVEL4_ACTIVE,
        BTN_LEVEL4_NORMAL,
        /// <summary>
        /// BTN_LEVEL5 lists NORMAL before ACTIVE, the reverse of BTN_LEVEL1 to BTN_LEVEL4, so the
        /// pattern from the earlier levels does not carry over.
        /// </summary>
        BTN_LEVEL5_NORMAL,
        BTN_LEVEL5_ACTIVE,
        TEXT_LEVELTEXT,

        BTN_SOUND_ON,
        BTN_SOUND_OFF,
        TEXT_HELPTEXT,
        BTN_NEXTLEVEL_ACTIVE,
        BTN_NEXTLEVEL_NORMAL,
        TEXT_LEVELCLEAREDTEXT,
        BTN_PLAYAGAIN_ACTIVE,
        BTN_PLAYAGAIN_NORMAL,
        TEXT_YOULOSETEXT,
        TEXT_MUSICTEXT,
        TEXT_SETTINGS_TEXT,
        TEXT_SOUND_TEXT,


        BTN_NO_ACTIVE,
        BTN_NO_NORMAL,
        BTN_YES_ACTIVE,
        BTN_YES_NORMAL,
        BTN_FACEBOOK_NORMAL,
        BTN_FACEBOOK_ACTIVE,
        BTN_GPLUS_NORMAL,
        BTN_GPLUS_ACTIVE,
        BTN_MOREGAMES_NORMAL,
        BTN_MOREGAMES_ACTIVE,
        TEXT_EXITPOPUP,
        TEX_BLACK,



        BTN_16CARDS_ACTIVE,
        BTN_16CARDS_NORMAL,
        BTN_30CARDS_ACTIVE,
        BTN_30CARDS_NORMAL,
        BTN_52CARDS_ACTIVE,
        BTN_52CARDS_NORMAL,

        TEXT_INGAMEBG,
        TEXT_OPPONENTCARDS,
        TEXT_SCORE,
        TEXT_SELECTDECK,
        TEXT_YOURCARDS,
        TEXT_CARD,
        TEXT_CARDBACK,
        TEXT_LEFTDECK,
        TEXT_PLAYERIMG,
        TEXT_RIGHTDECK,

        BTN_MENU_NORMAL,
        BTN_MENU_ACTIVE,
        BTN_BACK_RIGHT_NORMAL,
        BTN_HOME_ACTIVE,
        BTN_HOME_NORMAL,


        BTN_KICK_ACTIVE,
        BTN_KICK_NORMAL,
        BTN_POWER_ACTIVE,
        BTN_POWER_NORMAL,
        BTN_PUNCH_ACTIVE,
        BTN_PUNCH_NORMAL,
        BTN_COMBO_ACTIVE,
        BTN_COMBO_NORMAL,
        BTN_BLOCK_FADE,
        BTN_COMBO_FADE,
        BTN_KICK_FADE,
        BTN_POWER_FADE,
        BTN_PUNCH_FADE,

        /// <summary>
        /// _fakescreen is a separate member from TEXT_FAKESCREEN, with its own value.
        /// </summary>
        _fakescreen,
        TEX_ARROW_1,
        TEX_ARROW_2,
        TEX_ARROW_3,
        TEX_ARROW_4,
        TEX_ARROW_5,
        TEX_ARROW_6,
        TEX_ARROW_7,
        TEX_ARROW_8,
        TEX_TRANSPARENT_BG,


       

        BTN_FBSHARE_ACTIVE,
        BTN_FBSHARE_NORMAL,

        TEXT_LOSE,

        TEXT_LOSETEXT,
        TEXT_WIN,
        TEXT_WINPOPUP,
        TEXT_WINTEXT,

        TEXT_WINBET,
        TEXT_LOSEBET,
        TEXT_YOULOSE,
        TEXT_YOUWIN,
        TEXT_CREDITSTEXT,
        TEXT_WIN1,
        TEXT_WIN2,
        TEXT_WIN3,
        TEXT_WIN4,

        /// <summary>
        /// The comma after the last member is allowed and adds no further member.
        /// </summary>
        BTN_CLOSE_NORMAL,
        BTN_CLOSE_ACTIVE,



    }
}
