/*
 * Shared constants for the add-in: ribbon and command identifiers, dock pane and updater GUIDs,
 * file and folder names, a CSV header for settings, display labels, property names, defaults,
 * limits and user messages, all kept in one place so the UI, storage and lookups use the same
 * strings.
 */
namespace B1CustomPropertyMULTI.Utilities
{
    public class Define
    {
        /// <summary>
        /// Tab, panel and button captions used for the ribbon entries.
        /// </summary>
        public const string TAB_NAME = "GALREREN";
        public const string PANEL_NAME = "B.マイプロパティ";
        public const string BUTTON_NAME = "B.Property";
        /// <summary>
        /// Full type names in the form namespace.class; they must match the command classes exactly
        /// or the commands cannot be loaded.
        /// </summary>
        public const string CLASS_NAME = "B1CustomPropertyMULTI.Cmd_CustomProperty";
        public const string VERSION_CLASS_NAME = "B1CustomPropertyMULTI.Cmd_VersionInfo";
        public const string COMMAND_TOOLTIP = "Revitのカスタマイズプロパティ";
        public const string DOCKPANE_NAME = "B.マイプロパティ";
        /// <summary>
        /// The dock pane GUID is written with braces and the updater GUID without; GUID parsing
        /// accepts both forms, but each value must stay fixed so the same pane and updater are
        /// found again.
        /// </summary>
        public const string DOCKPANE_GUID = "{5C022DE6-3BB4-4BC1-A5DC-2C32801C525B}";
        public const string UPDATER_NAME = "Custom Property Updater";
        public const string UPDATER_GUID = "6E5252B3-37C2-4BD0-8449-2AF99E1C14C6";
        /// <summary>
        /// Base names for the settings and record files.
        /// </summary>
        public const string NAME_FILE_SETTING = "PropertySetting";
        public const string NAME_FILE_RECORD = "RecordData";
        /// <summary>
        /// Comma-separated header row of eleven columns, ending in R, G and B colour components, so
        /// any change must also change the code that writes and reads these columns.
        /// </summary>
        public const string HEAD_FILE_CONFIG = "カテゴリ,タイプ,グループ,プロパティ名,マッピング,フォント,サイズ,太字,R,G,B";
        public const string NAME_DEFAULT_GROUP = "新規プロパティグループ";
        public const string DEFAULT_EXPORT_NAME = "マイプロパティ";
        public const string EXPORT_OPTIONS = "出力オプション";
        public const string EXPORT_CATEGORY = "全てのカテゴリ";
        public const string EXPORT_SELECTED = "選択した要素";
        /// <summary>
        /// Filter strings for file dialogs use the "description|pattern" form.
        /// </summary>
        public const string EXCEL_FILTER = "Excel file (*.xlsx)|*.xlsx";
        public const string JSON_EXTENSION = ".json";
        public const string JSON_FILTER = "Json file (*.json)|*.json";
        public const string SYMBOL_TICK = "_(✓)";
        public const string NONE = "なし";
        public const string LOCAL = "ローカル";
        public const string PROJECT = "プロジェクト";
        /// <summary>
        /// Defaults for the font, size and bold style; bold is kept as the text "False" rather than
        /// a bool.
        /// </summary>
        public const string DEFAULT_FONT = "Microsoft Sans Serif";
        public const double DEFAULT_SIZE = 12;
        public const string DEFAULT_BOLD = "False";
        public const string SELECT = "選択の適用";
        public const string SHOW = "表示";
        public const string UNLIMITED = "無限";
        /// <summary>
        /// Labels used when a selection covers several elements, categories or types.
        /// </summary>
        public const string MULTI_SELECTED = "Commons";
        public const string MULTI_CATEGORIES_SELECTED = "Multiple Categories Selected";
        public const string MULTI_TYPES_SELECTED = "Multiple Types Selected";
        public const string INSTANCE = "インスタンス";
        public const string TYPE = "タイプ";
        public const string BOTH = "両方";
        /// <summary>
        /// Labels for the instance and type layout choices, including vertical and horizontal split
        /// views.
        /// </summary>
        public const string VERTICAL = "インスタンス＋タイプ（縦分割）";
        public const string HORIZONTAL = "インスタンス＋タイプ（横分割）";
        public const string HIDDEN = "Hidden";
        public const string VISIBLE = "Visible";
        public const string GRAY = "Gray";
        public const string BLACK = "Black";
        public const string VIEW_TEMPLATE_HISTORY = "ビューテンプレート履歴";
        /// <summary>
        /// Names of the extra properties that Common.IsExtendProperty recognises; changing any of
        /// them changes which properties that method accepts.
        /// </summary>
        public const string PROPERTY_ID = "エレメントID";
        public const string PROPERTY_LOCATION = "位置";
        public const string PROPERTY_ROTATE = "回転";
        #region SCHEDULE

        /// <summary>
        /// Property names for view range levels and offsets.
        /// </summary>
        public const string PROPERTY_TOP_LEVEL = "上レベル";
        public const string PROPERTY_TOP_OFFSET = "上オフセット";
        public const string PROPERTY_CUT_LEVEL = "断面レベル";
        public const string PROPERTY_CUT_OFFSET = "断面オフセット";
        public const string PROPERTY_BOTTOM_LEVEL = "下レベル";
        public const string PROPERTY_BOTTOM_OFFSET = "下オフセット";
        public const string PROPERTY_DEPTH_LEVEL = "ビューの奥行きレベル";
        public const string PROPERTY_DEPTH_OFFSET = "ビューの奥行きオフセット";

        #endregion
        /// <summary>
        /// Folder names, plus the family file name and symbol name that hold saved settings; the
        /// file name is the symbol name followed by ".rfa".
        /// </summary>
        public const string FOLDER_FAMILY = "B1Family";
        public const string FOLDER = "B1ProjectBrowser";
        public const string DATA_NAME_FAMILY = "B_設定保存用ファミリ.rfa";
        public const string DATA_NAME_SYMBOL = "B_設定保存用ファミリ";
        public const string DATA_NAME_DRAFTING_VIEW = "B_マイプロパティ用設定";
        public const string DATA_NAME_DRAFTING_VIEW_FAMILY_TYPE = "設定用";
        /// <summary>
        /// Parameter names for key, name and value on the settings element, plus the project key.
        /// </summary>
        public const string DATA_PARAMETER_KEY = "Key";
        public const string DATA_PARAMETER_NAME = "Name";
        public const string DATA_PARAMETER_VALUE = "Value";
        public const string DATA_PROJECT_KEY = "B1CustomProperty";
        /// <summary>
        /// Numeric limit for stored records.
        /// </summary>
        public const int MAX_RECORD = 50;
        /// <summary>
        /// User-facing messages shown through the Common message-box helpers.
        /// </summary>
        public const string MSG_ERROR_LOCK = "データが無効です。ロックされているか、読み取り専用です 。";
        public const string MSG_EMPTY_NAME = "名前を空白のままにすることはできません。";
        public const string MSG_FILE_USING = "ファイルを開いています。";
        public const string MSG_SAVESETTING_SUCCESS = "設定が保存されました。";
        public const string MSG_SAVESETTING_FAIL = "設定の保存ができませんでした。";
        public const string MSG_EXPORT_SUCCESS = "エクスポートできました。";
        public const string MSG_EXPORT_FAIL = "エクスポートできませんでした。";
        public const string MSG_IMPORT_FINISH = "インポートが完了しました。";
        public const string MSG_IMPORT_FAILED = "インポートできませんでした。";
        public const string MSG_INPUT_INVALID = "入力された値は無効です。";
        public const string MSG_SELECT_GROUP = "グループを選択してください。";
        public const string MSG_SAMENAME_GROUP = "プロパティグループ名を同じにすることはできません。";
        public const string MSG_NAME_EMPTY = "名前を空または空白文字にすることはできません 。";
        public const string MSG_SELECT_CATEGORY = "エクスポート用のカテゴリを選択してください。";
        public const string MSG_INVALID_SIZE = "サイズが無効です。（サイズは１から５０までとする）";
        public const string MSG_INVALID_SAVE_NAME = "保存名前を入力してください。";
        public const string MSG_INVALID_SAVE_NAME_IS_EXIST = "名前が既に存在しています!";
        public const string MSG_DONE = "完了しました!";
        public const string MSG_CONFIRM_DELETE = "削除しますか？";
        public const string MSG_ERROR_LOAD_FAMILY = "ファミリをロードできませんでした。";
        public const string MSG_ERROR_SAVE = "データを保存できませんでした。";
    }
}
