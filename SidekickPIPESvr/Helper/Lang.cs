/*
 * Holds nine parallel tables of on-screen-display labels and copies the one matching a language
 * tag into the shared LangArray, which other code reads by position. Index i names the same item
 * in every table, so index 9 is Brightness in Eng, Luminosité in Fre and 亮度 in Cht. LangArrayFill
 * maps the tag to a table and hands it to LangFill, which does the copy. Each call replaces the
 * previous language, so the list always holds one language at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SidekickPIPESvr.Helper
{
    public class Lang
    {
        /// <summary>
        /// Shared by the whole process and refilled in place, so code holding this list sees the
        /// new language after each LangArrayFill call; it is empty until the first fill.
        /// </summary>
        public static List<string> LangArray = new List<string>();


        /// <summary>
        /// Fills LangArray with content from the incoming 'string[] ary_lang' parameter.
        /// </summary>
        /// <param name="ary_lang">String array containing language entries to be appended.</param>
        public static void LangFill(string[] ary_lang)
        {
            // Clearing first makes each call a replacement: filling Eng and then Ger leaves only
            // the German labels.
            LangArray.Clear();
            // The copy count is taken from Cht, so any table passed in needs at least as many
            // entries as Cht; a shorter one makes ary_lang[i] throw IndexOutOfRangeException with
            // LangArray only partly filled.
            int len = Cht.Length;

            for (int i = 0; i < len; i++)
            {
                // Entries are added in table order, so after the loop LangArray[i] equals
                // ary_lang[i] for each copied index.
                LangArray.Add(ary_lang[i]);
            }
        }

        /// <summary>
        /// Set OSD language settings and populates the language array based on the detected language string.
        /// </summary>
        public static void LangArrayFill(string lang)
        {
            // lang must not be null, as ToUpper is called on it. Only the exact tags zh-TW and
            // zh-CN, in any letter case, select Chinese. Other Chinese tags such as zh-HK fall
            // through to the switch, which has no ZH case, and get English.
            if (lang.ToUpper() == "ZH-TW")
            {
                // Cht is passed here as the table, and it also sets the copy count LangFill uses
                // for every language.
                LangFill(Lang.Cht);
            }
            else if (lang.ToUpper() == "ZH-CN")
            {
                LangFill(Lang.Chs);
            }
            else
            {
                // Only the first two letters decide, so de-AT and de-DE both give Ger and fr-CA
                // gives Fre; lang needs at least two characters or Substring throws
                // ArgumentOutOfRangeException.
                switch (lang.Substring(0, 2).ToUpper())
                {
                    case "JA":
                        LangFill(Lang.Jpn);
                        break;
                    case "DE":
                        LangFill(Lang.Ger);
                        break;
                    case "KO":
                        LangFill(Lang.Kor);
                        break;
                    case "RU":
                        LangFill(Lang.Rus);
                        break;
                    case "ES":
                        LangFill(Lang.Spa);
                        break;
                    case "FR":
                        LangFill(Lang.Fre);
                        break;
                    // Any other prefix, such as en, pt or it, falls back to the English table.
                    default:
                        LangFill(Lang.Eng);
                        break;
                }
            }
        }

        // Languages
        public static string[] Eng = { "ON", "OFF", "Standby ON", "Aim Stabilizer", "Black Equalizer", "Low Blue Light", "Volume", "Input", "Contrast", "Brightness", "Picture Mode", "KVM+", "Left-Top", "Right-Top", "Left-Bottom", "Right-Bottom", "Small", "Medium", "Large", "Very High", "High", "Medium", "Low", "Very Low", "Standard", "FPS", "RTS/RPG", "Movie", "Reader", "sRGB", "Custom 1", "Custom 2", "Custom 3", "Off", "Smart OD", "Picture Quality", "Balanced", "Speed", "Cool", "Normal", "Warm", "Brightness +", "Brightness -", "Contrast +", "Contrast -", "Black Equalizer +", "Black Equalizer -", "AIM Stabilizer (ON/OFF)", "Crosshair (ON/OFF)", "Refresh Rate (ON/OFF)", "Counter (OFF)", "Counter (-)", "Counter (Start/+)", "Timer (OFF)", "Timer (Pause/Continue)", "Timer (Start/Reset)", "Dashboard (ON/OFF)", "Picture Mode (FPS)", "Picture Mode (RTS/RPG)", "Picture Mode (Movie)", "Picture Mode (Reader)", "Picture Mode (Standard)", "Picture Mode (sRGB)", "ANC (ON/OFF)", "CrossImage 1", "CrossImage 2", "CrossImage 3", "CrossImage 4", "Left-Top", "Left-Center", "Left-Bottom", "Right-Top", "Right-Center", "Right-Bottom", "UP", "DOWN" , "Picture Mode (MOBA)", "Picture Mode (RPG)", "Picture Mode (Racing)", "MOBA", "RPG" , "Racing", "ECO" , "Custom", "Crosshair" , "Picture Mode (Custom)", "Picture Mode (ECO)", "Picture Mode (Gaming)" , "Custom", "Eagle Eye", "Night Vision"};
        /// <summary>
        /// French labels, chosen for tags starting with fr. The two Haut-gauche entries sit at the
        /// same indices as the two Left-Top entries in Eng, one in the corner list near the start
        /// and one in the later side list.
        /// </summary>
        public static string[] Fre = { "ON", "OFF", "Automatique", "Stabilisateur de visée", "Egaliseur de noir", "Faible lumière bleue", "Volume", "Entrée", "Contraste", "Luminosité", "Mode d'image", "KVM+", "Haut-gauche", "Haut-droite", "Bas-gauche", "Bas-droite", "Petit", "Moyen", "Grand", "Très haut", "Haut", "Moyen", "Faible", "Très faible", "Standard", "FPS", "RTS/RPG", "Film", "Lecture", "sRGB", "Personnalisé 1", "Personnalisé 2", "Personnalisé 3", "Off", "Smart OD", "Qualité d'image", "Equilibré", "Vitesse", "Froid", "Normal", "Chaud", "Luminosité +", "Luminosité -", "Contraste +", "Contraste -", "Egaliseur noir +", "Egaliseur noir -", "Stabilisateur de visée (ON/OFF)", "Réticule (ON/OFF)", "Taux de rafraîchissement (ON/OFF)", "Compteur (OFF)", "Compteur (-)", "Compteur (Démarrer/+)", "Timer (OFF)", "Timer (Pause/Continuer)", "Timer (Démarrer/Réinitialiser)", "Tableau de bord", "Mode image (FPS)", "Mode image (RTS/RPG)", "Mode image (Film)", "Mode image (Reader)", "Mode image (Standard)", "Mode image (sRGB)", "ANC (ON/OFF)", "Image réticule 1", "Image réticule 2", "Image réticule 3", "Image réticule 4", "Haut-gauche", "Centre-gauche", "Bas-gauche", "Haut-Droite", "Centre-Droite", "Bas-Droite", "Haut", "Bas", "Mode d'image (MOBA)", "Mode d'image (RPG)", "Mode d'image (Course)", "MOBA", "RPG", "Course", "ECO", "Personnalisé", "Réticule", "Mode image (Personnalisé)", "Mode image (ECO)", "Mode image (Jeu)", "Personnalisé", "Eagle Eye", "Night Vision"};
        /// <summary>
        /// Spanish labels for tags starting with es. Some items, such as Black Equalizer, keep
        /// English wording and are looked up by position like the rest.
        /// </summary>
        public static string[] Spa = { "Encendido", "Apagado", "Amigable", "Aim Stabilizer", "Black Equalizer", "Luz azul baja", "Volumen", "Entrada", "Contraste", "Brillo", "Modo de imagen", "KVM+", "Parte superior izquierda", "Parte superior derecha", "Parte inferior izquierda", "Parte inferior derecha", "Pequeño", "Medio", "Largo", "Muy alto", "Alto", "Medio", "Bajo", "Muy bajo", "Estándar", "FPS", "RTS/RPG", "Película", "Lector", "sRGB", "Personalizado 1", "Personalizado 2", "Personalizado 3", "Apagado", "Smart OD", "Calidad de la imagen", "Equilibrado", "Velocidad", "Fresco", "Normal", "Caliente", "Brillo +", "Brillo -", "Contraste +", "Contrate -", "Black Equalizer +", "Black Equalizer -", "AIM Stabilizer (ON/OFF)", "Crosshair (ON/OFF)", "Refresh Rate (ON/OFF)", "Contador (Off)", "Contador (-)", "Contador(Iniciar/+)", "Temporizador (Off)", "Temporizador (Pausar/Continuar)", "Temporizador (Iniciar/Reiniciar)", "Tablero de mandos (On/Off)", "Modo de imagen (FPS)", "Modo de imagen (RTS/RGB)", "Modo de imagen (Película)", "Modo de imagen (Lector)", "Modo de imagen (Estándar)", "Modo de imagen (sRGB)", "ANC (ON/OFF)", "Imagen cruzada 1", "Imagen cruzada 2", "Imagen cruzada 3", "Imagen cruzada 4", "Parte superior izquierda", "Centro izquierda", "Parte inferior izquierda", "Parte superior derecha", "Centro derecha", "Parte inferior derecha", "Arriba", "Abajo", "Modo de imagen (MOBA)", "Modo de imagen (RPG)", "Modo de imagen (Racing)", "MOBA", "RPG", "Racing", "ECO", "Personalizado", "Crosshair", "Modo de imagen (Personalizado)", "Modo de imagen (ECO)", "Modo de imagen (Juego)", "Personalizado", "Eagle Eye", "Night Vision"};
        /// <summary>
        /// Russian labels for tags starting with ru. Some strings carry a leading space, such as
        /// the entry at index 2, and these are copied into LangArray unchanged.
        /// </summary>
        public static string[] Rus = { "Вкл.", "Выкл.", " Автоматически", "Стабилизация изображения", "Эквалайзер черного", "Уровень излучения синего", "Громкость", "Вход", "Контраст", "Яркость", "Видеорежим", "Настройки KVM", "Слева вверху", "Справа вверху", "Слева внизу", "Справа внизу", " Малый", " Средний", "Большой", "Очень высокий", "Высокий", "Средний", "Низкий", "Очень низкий", "Стандартный", "Режим FPS", "Режим RTS/RPG", "Режим Фильмы", "Режим Чтение", "Режим sRGB", "Шаблон перекрестия 1", "Шаблон перекрестия 2", "Шаблон перекрестия 3", "Выкл.", "Виджет Smart OD", "Качество изображения", "Баланс", "Интенсивность", "Холоднее", "Стандартная", "Теплее", "Яркость +", "Яркость -", "Контраст +", "Контраст -", "Эквалайзер черного +", "Эквалайзер черного -", "Стабилизация изображения (Вкл./Выкл.)", "Перекрестие (Вкл./Выкл.)", "Частота обновления (Вкл./Выкл.)", "Счетчик (Выкл.)", "Счетчик (-)", "Счетчик (Старт/+)", "Таймер (Выкл.)", "Таймер (Пауза/Продолжить)", "Таймер   (Старт/Перезапустить)", "Информационная панель (Вкл./Выкл.)", "Видеорежим (FPS)", "Видеорежим (RTS/RGB)", "Видеорежим (Фильмы)", "Видеорежим (Чтение)", "Видеорежим (Стандартный)", "Видеорежим (sRGB)", "Функция шумоподавления (Вкл./Выкл.)", "Шаблон перекрестия 1", "Шаблон перекрестия 2", "Шаблон перекрестия 3", "Шаблон перекрестия 4", "Слева вверху", "Слева в центре", "Слева внизу", "Справа вверху", "Справа в центре", "Справа внизу", " Вверх", " Вниз", "Видеорежим (MOBA)", "Видеорежим (RPG)", "Видеорежим (Гонки)", "MOBA", "RPG", "Гонки", "ECO", "Шаблон перекрестия", "Перекрестие", "Видеорежим (Шаблон перекрестия)", "Видеорежим (ECO)", "Видеорежим (Игра)", "Шаблон перекрестия", "Eagle Eye", "Night Vision"};
        /// <summary>
        /// Korean labels for tags starting with ko. The last two entries, Eagle Eye and Night
        /// Vision, stay in English, as they do in every table.
        /// </summary>
        public static string[] Kor = { "ON", "OFF", "스탠바이 ON", "에임 스테빌라이저", "이퀄라이저", "낮은 블루 라이트", "음량", "입력", "명암비", "밝기", "사진모드", "KVM 설정", "좌측-상단", "우측-상단", "좌측-하단", "우측-하단", "Small", "Medium", "Large", "매우 높음", "높음", "중간", "낮음", "매우 낮음", "기본모드", "FPS모드", "RTS/RPG모드", "영화모드", "읽기모드", "sRGB모드", "Custom 1", "Custom 2", "Custom 3", "Off", "스마트 OD", "화질 우선", "밸런스", "속도 우선", "Cool", "Normal", "Warm", "밝기 +", "밝기 -", "명암비 +", "명암비 -", "블랙 이퀄라이저 +", "블랙 이퀄라이저 -", "에임 스테빌라이저 (ON/OFF)", "크로스헤어 (ON/OFF)", "주사율 (ON/OFF)", "카운터 (OFF)", "카운터 (-)", "카운터(Start/ +)", "타이머 (OFF)", "타이머 (일시정지/재생)", "타이머(시작/리셋)", "대쉬보드 (ON/OFF)", "사진 모드 (FPS)", "사진 모드 (RTS/RPG)", "사진 모드 (영화)", "사진 모드 (리더)", "사진 모드 (스탠다드)", "사진 모드 (sRGB)", "ANC (ON/OFF)", "CrossImage 1", "CrossImage 2", "CrossImage 3", "CrossImage 4", "좌측-상단", "좌측-중앙", "좌측-하단", "우측-상단", "우측-중앙", "우측-하단", "위", "아래", "사진모드(MOBA)", "사진모드(RPG)", "사진모드(Racing)", "MOBA", "RPG", "Racing", "ECO", "Custom", "크로스헤어", "사진 모드 (Custom)", "사진 모드 (ECO)", "사진 모드 (게임)", "Custom", "Eagle Eye", "Night Vision" };
        /// <summary>
        /// German labels for tags starting with de. Mittel appears at both 17 and 21 as two
        /// separate items, a size and a level, so lookups must go by index, never by text.
        /// </summary>
        public static string[] Ger = { "An", "Aus", "Freundlich", "Aim Stabilisator", "Black Equalizer", "Geringes Blaulicht", "Lautstärke", "Eingang", "Kontrast", "Helligkeit", "Bildmodus", "KVM+", "Links-oben", "Rechts-oben", "Links-unten", "Rechts-unten", "Klein", "Mittel", "Groß", "Sehr hoch", "Hoch", "Mittel", "Gering", "Sehr gering", "Standard", "FPS", "RTS/RPG", "Film", "Lesen", "sRGB", "Custom 1", "Custom 2", "Custom 3", "Aus", "Smart OD", "Bildqualität", "Ausgewogen", "Geschwindigkeit", "Kalt", "Normal", "Warm", "Helligkeit +", "Helligkeit -", "Kontrast +", "Kontrast -", "Black Equalizer +", "Black Equalizer -", "Aim Stabilisator (An/Aus)", "Fadenkreuz (An/Aus)", "Wiederholrate (An/Aus)", "Counter (Aus)", "Counter (-)", "Counter (Start/+)", "Timer (Aus)", "Timer (Pause/Fortsetzen)", "Timer (Start/Reset)", "Dashboard (An/Aus)", "Bildmodus (FPS)", "Bildmodus (RTS/RPG)", "Bildmodus (Film)", "Bildmodus (Lesen)", "Bildmodus (Standard)", "Bildmodus (sRGB)", "ANC (An/Aus)", "CrossImage 1", "CrossImage 2", "CrossImage 3", "CrossImage 4", "Links-oben", "Links-Mitte", "Links-unten", "Rechts-oben", "Rechts-Mitte", "Rechts-unten", "Hoch", "Runter", "Bildmodus(MOBA)", "Bildmodus(RPG)", "Bildmodus(Racing)", "MOBA", "RPG", "Racing", "ECO", "Custom", "Fadenkreuz", "Bildmodus (Custom)", "Bildmodus (ECO)", "Picture Mode (Gaming)", "Custom", "Eagle Eye", "Night Vision" };
        /// <summary>
        /// Japanese labels for tags starting with ja. Index 11 reads KVM 設定 here but KVM+ in Eng,
        /// showing that tables agree on position, not on wording.
        /// </summary>
        public static string[] Jpn = { "ON", "OFF", "待機オン", "エイムスタビライザー", "ブラックイコライザー", "低ブルーライト", "音量", "入力", "コントラスト", "明るさ", "画像モード", "KVM 設定", "左上", "右上", "左下", "右下", "小", "中", "大", "最高", "高", "中", "低", "最低", "標準", "FPS", "RTS/RPG", "映画", "リーダー", "sRGB", "カスタム 1", "カスタム 2", "カスタム 3", "Off", "自動", "画質優先", "バランス", "速度優先", "冷色", "標準", "暖色", "明るさ +", "明るさ -", "コントラスト +", "コントラスト -", "ブラックイコライザー +", "ブラックイコライザー -", "エイムスタビライザー (ON/OFF)", "クロスヘア (ON/OFF)", "リフレッシュレート (ON/OFF)", "カウンター (OFF)", "カウンター (-)", "カウンター (開始/+)", "タイマー (OFF)", "タイマー (一時停止/続行)", "ゲームタイマー(開始/リセット)", "ダッシュボード (ON/OFF)", "画像モード (FPS)", "画像モード (RTS/RGB)", "画像モード (映画)", "画像モード (リーダー)", "画像モード (標準)", "画像モード (sRGB)", "ANC (ON/OFF)", "クロスイメージ 1", "クロスイメージ 2", "クロスイメージ 3", "クロスイメージ 4", "左上", "左中央", "左下", "右上", "右中央", "右下", "上", "下", "画像モード(MOBA)", "画像モード(RPG)", "画像モード(Racing)", "MOBA", "RPG", "Racing", "ECO", "カスタム", "クロスヘア", "画像モード (カスタム)", "画像モード (ECO)", "画像モード (ゲーミング)", "カスタム", "Eagle Eye", "Night Vision" };
        /// <summary>
        /// Traditional Chinese labels, used only for the tag zh-TW in any letter case, such as
        /// ZH-tw.
        /// </summary>
        public static string[] Cht = { "開", "關", "待機開啟", "穩定瞄準功能", "黑平衡", "低藍光", "音量", "輸入", "對比", "亮度", "影像模式", "KVM設定", "左上", "右上", "左下", "右下", "小", "中", "大", "超高", "高", "中", "低", "超低", "預設模式", "FPS 模式", "RTS/RPG 模式", "電影模式", "閱讀模式", "sRGB 模式", "使用者模式 1", "使用者模式 2", "使用者模式 3", "關", "自動", "畫質優先", "平衡優先", "速度優先", "冷色調", "標準", "暖色調", "亮度增加", "亮度減少", "對比增加", "對比減少", "黑平衡增加", "黑平衡減少", "穩定瞄準功能 (開/關)", "準心 (開/關)", "更新頻率 (開/關)", "計數器 (關)", "計數器 (減少)", "計數器 (開始/增加)", "計時器 (關)", "計時器 (暫停/繼續)", "計時器 (啟動/重置)", "系統資訊窗 (開/關)", "影像模式 (FPS)", "影像模式 (RTS/RGB)", "影像模式 (電影)", "影像模式 (閱讀)", "影像模式 (標準)", "影像模式 (sRGB)", "抗噪功能 (開/關)", "準心圖樣 1", "準心圖樣 2", "準心圖樣 3", "準心圖樣 4", "左上", "左", "左下", "右上", "右", "右下", "上", "下", "影像模式 (MOBA)", "影像模式 (RPG)", "影像模式 (Racing)", "MOBA 模式", "RPG 模式", "競速模式", "ECO 模式", "使用者模式", "準心", "影像模式 (使用者模式)", "影像模式 (ECO)", "影像模式 (遊戲模式)", "使用者模式", "Eagle Eye", "Night Vision" };
        /// <summary>
        /// Simplified Chinese labels, used only for zh-CN; its entries follow Cht index by index,
        /// written in simplified characters.
        /// </summary>
        public static string[] Chs = { "开", "关", "待机开启", "稳定瞄准功能", "黑平衡", "低蓝光", "音量", "输入", "对比", "亮度", "影像模式", "KVM设定", "左上", "右上", "左下", "右下", "小", "中", "大", "超高", "高", "中", "低", "超低", "默认模式", "FPS 模式", "RTS/RPG 模式", "电影模式", "阅读模式", "sRGB 模式", "用户模式 1", "用户模式 2", "用户模式 3", "关", "自动", "画质优先", "平衡优先", "速度优先", "冷色调", "标准", "暖色调", "亮度增加", "亮度减少", "对比增加", "对比减少", "黑平衡增加", "黑平衡减少", "稳定瞄准功能 (开/关)", "准心 (开/关)", "更新频率 (开/关)", "计数器 (关)", "计数器 (减少)", "计数器 (开始/增加)", "定时器 (关)", "定时器 (暂停/继续)", "定时器 (启动/重置)", "系统信息窗 (开/关)", "影像模式 (FPS)", "影像模式 (RTS/RGB)", "影像模式 (电影)", "影像模式 (阅读)", "影像模式 (标准)", "影像模式 (sRGB)", "抗噪功能 (开/关)", "准心图样 1", "准心图样 2", "准心图样 3", "准心图样 4", "左上", "左", "左下", "右上", "右", "右下", "上", "下", "影像模式 (MOBA)", "影像模式 (RPG)", "影像模式 (Racing)", "MOBA 模式", "RPG 模式", "竞速模式", "ECO 模式", "用户模式", "准心", "影像模式 (用户模式)", "影像模式 (ECO)", "影像模式 (游戏模式)", "用户模式", "Eagle Eye", "Night Vision"};
    }
}
