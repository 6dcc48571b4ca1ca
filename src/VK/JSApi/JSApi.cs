namespace VK.JSApi
{
    using System;
    using UnityEngine;
    using VK;
    using VK.Core;

    public static class JSApi
    {
        /// <summary>
        /// Отобразить системное окно для установки приложения.
        /// </summary>
        public static void ShowInstallBox()
        {
            JSCore.CallMethod("showInstallBox", string.Empty);
        }
        /// <summary>
        /// Отобразить настройки приложения.
        /// </summary>
        /// <param name="settings"></param>
        public static void ShowSettingsBox(SBSettings settings)
        {
            JSCore.CallMethod("showSettingsBox", ((int)settings).ToString());
        }
        /// <summary>
        /// Открыть окно приглашения друзей в приложение.
        /// </summary>
        public static void ShowInviteBox()
        {
            JSCore.CallMethod("showInviteBox", string.Empty);
        }
        /// <summary>
        /// Открыть окно для передачи голосов в адрес приложения.
        /// </summary>
        /// <param name="votes">Количество голосов.</param>
        public static void ShowPaymentBox(int votes)
        {
            JSCore.CallMethod("showPaymentBox", votes.ToString());
        }
        /// <summary>
        /// Открыть окно для оплаты товара. Этот функционал находится в закрытом бета-тестировании.
        /// </summary>
        /// <param name="Params"></param>
        public static void ShowMerchantPaymentBox(string Params)
        {
            Application.ExternalEval(@"function VKSMPB(Params)
                                  {
                                        var Pars = new Object();
                                        var KVPairs = new Array();
                                        KVPairs = Params.split(';');
                                        for (var i = 0; i < KVPairs.length; i++)
                                        {
                                            var KVArr = new Array();
                                            KVArr = KVPairs[i].split(':');
                                            Pars[KVArr[0]] = KVArr[1];
                                        }
                                    VK.showMerchantPaymentBox(Pars);
                                  }" + @"VKSMPB(Params);
                                    ".Replace("Params", "'" + JSCore.Escape(Params) + "'")+JSCore.ObjToXml());
        }
        /// <summary>
        /// Окно подтверждения сохранения фотографии профиля.
        /// </summary>
        /// <param name="hash"> JSON-объект, возвращаемый при вызове photos.getProfileUploadServer и загрузки фотографии на сервер встроенными средствами Flash.</param>
        public static void ShowProfilePhotoBox(string hash)
        {
            JSCore.CallMethod("showProfilePhotoBox", hash);
        }
        /// <summary>
        /// Окно подтверждения сохранения записи на стене.
        /// </summary>
        /// <param name="hash">JSON-объект, возвращаемый при вызове photos.getWallUploadServer и загрузки фотографии на сервер встроенными средствами Flash.</param>
        public static void SaveWallPost(string hash)
        {
            JSCore.CallMethod("saveWallPost", hash);
        }
        /// <summary>
        /// Изменение размеров фрейма с приложением. 
        /// </summary>
        /// <param name="width">Новая ширина фрейма с приложением в пикселах.</param>
        /// <param name="height"> Новая высота фрейма с приложением в пикселах.</param>
        public static void ResizeWindow(int width, int height)
        {
            JSCore.CallMethod("resizeWindow", width + "," + height);
        }
        /// <summary>
        /// Прокрученность страницы. Событие onScroll в страницу возвращает текущее положение полосы прокрутки пользователя. Если страница не имеет полосы прокрутки, событие onScroll вернет 0.
        /// </summary>
        /// <param name="top">Положение прокрутки.</param>
        /// <param name="speed">Длительность анимации.</param>
        public static void ScrollWindow(int top, int speed)
        {
            JSCore.CallMethod("scrollWindow", top + "," + speed);
        }
        /// <summary>
        /// Устанавливает заголовок страницы.
        /// </summary>
        /// <param name="title"></param>
        public static void SetTitle(string title)
        {
            JSCore.CallMethod("setTitle", title);
        }
        /// <summary>
        /// Заменяет текущий фрагмент URL, который отображается в строке поиска браузера. При этом само приложение не перезагружается, и в историю браузера ничего не добавится.
        /// </summary>
        /// <param name="location"></param>
        public static void SetLocation(string location)
        {
            JSCore.CallMethod("setLocation", location);
        }
        /// <summary>
        /// Прокручивает страницу пользователя до верха.
        /// </summary>
        public static void ScrollTop()
        {
            JSCore.CallMethod("scrollTop", string.Empty);
        }
    }
}
