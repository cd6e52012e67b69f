/*
 * Fills a Language with Spanish text. The constructor assigns each inherited text field one
 * string, grouped as menu labels, captions for numbered story scenes, the rating dialog, the
 * energy window, offers, the store and tutorial hints. Nothing is computed, and the field names
 * must match those of Language. Accented letters and the ¿ and ¡ marks are literal in source, so
 * the file must be saved in an encoding that keeps them, such as UTF-8.
 */
using UnityEngine;

public class Spanish : Language
{
    public Spanish()
    {
        // Title holds the language's name written in Spanish itself.
        Title = "Español";
        Loading = "Cargando";
        Skip = "Saltar";
        Levels = "Niveles";
        Options = "Opciones";
        About = "Acerca de";
        GiveFeedback = "Danos tu opinión";
        // The \n forces the question onto two lines, breaking it before its last words.
        HaveASuggestion = "Dinos, ¿Qué piensas de \n RoBox 2 ?";
        Level = "Nivel";
        Cleared = "¡Completado!";
        Offers = "Ofertas:";
        GetFreeEnergy = "¡Obtén energía gratis AHORA!";
        Ops = "¡Ooops!";
        YouLost = "Has perdido este nivel";
        // The price is literal text, as in BuyFullGame. Changing it means editing both strings in
        // every language table.
        Bypass = "Pasar por sólo $0.99";
        Pause = "Pausa";
        Back = "Volver";
        Skins = "Skins";
        Required = "requerido";
        UnlockNOW = "¡Desbloquear AHORA!";
        Tutorial = "Tutorial";
        PlusOneEnergy = "+1 Energía Añadida";
        ErrorSkippedVideo = "Error: ¡El video fue saltado!";
        ErrorFailedVideo = "Error: El anuncio no se pudo mostrar.";
        ErrorSomethingwrong = "¡Algo falló! Intente de nuevo más tarde";
        PleaseWait = "Por favor espere ...";

        //In game messages
        Scene0_RoBoCity_EnergyCenter = "Ciudad RoBo - Centro de Energía";
        // Holds the clock text 01:00 AM, the same as the Chinese table, so it is left
        // untranslated.
        Scene0_10AM = "01:00 AM";
        Scene1_WhatsthatSound = "¿Qué es ese \n sonido?";
        Scene2_HeyWait = "¡Hey, Espera!";
        Scene4_Stop = "¡Para!";
        Scene5_No = "¡Nooooooo!";
        Scene6_HaHa = "¡JAJAJA!";
        Scene8_AFewHoursLater = "Unas horas después...";
        Scene10_OhNo = "Oh no ... Ciudad RoBo \n se quedó sin energía";
        Scene12_DataCluster = "¡Puntos de Datos!";
        Scene13_ICanRestoreTheLostEnergy = "Yo puedo restorar \n la energía perdida";
        // Scene11 is assigned after Scene13. Order has no effect because each line sets a field by
        // name.
        Scene11_Presents = "Presenta";
        Scene15_AndTheLastOne = "... y la \n ¡última! ";
        Scene16_Yay = "Yaaaaaaay \n ¡La energía ha regresado!";
        Scene20_AndTheRobots = "Y los robots vivierón felices para siempre...";
        Scene20_TheEnd = "Fin";
        Cont_Power_Back = "El poder ha regresado al districto";
        // The Cont_ signs put a \n between the name and its phrase, stacking the two parts on
        // separate lines.
        Cont_Robots_Sign = "RoBox \n nuestro salvador";
        Cont_Robots_Sign_Thanks = "Gracias \n RoBox";
        Cont_Robots_Sign_Hero = "RoBox \n nuestro héroe";
        Cont_Robots_Sign_No_RoBox = "Sin RoBox \n Sin poder";

        RateUs_Title = "¡Califícanos!";
        // The \n \n pair leaves a blank line between the two sentences of the dialog body.
        RateUs_Body = "Tu opinión es muy importante para nosotros. \n \n ¿Quisieras darnos una reseña?";
        RateUs_Later = "Después";
        RateUs_Sure = "Sí";
        RateUs_Never = "Nunca";

        EnergyWindow_Title = "¡No tienes energía!";
        EnergyWindow_BuyEnergy = "Desbloquear el juego completo";
        EnergyWindow_Time = "Tiempo hasta la siguiente carga";
        EnergyWindow_Wait = "Espera a que la energía se rellene";

        Offers_Title = "Ofertas";
        Offers_Claim = "Usar";
        Offers_GetFreeEnergy = "Obtén energía gratis";
        Offers_GetFreeEnergy_Details = "Mira este anuncio gratis.";
        Offers_Invite10 = "Obtén +10 baterías para sostener más cargas de energía.";
        Offers_Invite10_Details = "Invita a 10 amigos de facebook a jugar.";
        Offers_Invite20 = "Obtén +20 baterías para sostener más cargas de energía.";
        Offers_Invite20_Details = "Invita a 20 amigos de facebook a jugar.";
        // Ends with a space that is part of the text, leaving a gap before anything appended to
        // it.
        Offers_ExtendedBattery = "Has extendido la batería a ";
        Offers_FriendsPlaying = "amigos jugando";

        Store = "Tienda";
        Energy = "Energía";
        Battery = "Batería";
        RechargeTime = "Tiempo de Recarga";
        Redeem = "Redimir";
        // The trailing ellipsis marks this as hint text inside an input box rather than a label.
        RedeemInput = "Entrar código de canjeo...";
        Energy_Details = "RoBox consume una energía cada vez que juegas un nivel.";
        // The \n splits the definition from the note about newly bought batteries.
        Battery_Details = "El máximo de energía que RoBox puede sostener. \n Las baterías recién compradas vienen vacías.";
        RechargeTime_Details = "Tiempo de recarga de una energía.";
        SkinUnlocked = "¡Skin desbloqueado exitosamente!";
        EnergyAdded = "¡Energía añadida exitosamente!";
        BatteryExtended = "¡Batería extendida exitosamente!";
        RechargeTimeReduced = "¡Tiempo de recarga reducido exitosamente!";
        LevelUnlocked = "Nivel Desbloqueado";
        ErrorPurchaseFailed = "¡Error! compra fallida, producto no reconocido";
        InvalidCode = "¡Codigo Invalido!";
        SuperUser = "¡Super usuario! Todos los niveles desbloqueados";
        FullGameUnlocked = "Juego completo desbloqueado!";
        FullGameTitle = "¿Cansado de la energía limitada?";
        BuyFullGame = "Compre el juego completo por $ 0.99";

        //Tutorial messages
        Tutorial_TapAndDrag = "Toca y arrastra para mover a RoBox.";
        // Tutorial hints are tied to their use only by field name, one entry per mechanic.
        Tutorial_BrownBox = "Para encontrar Puntos de Datos, coloca las cajas en su lugar.";
        Tutorial_Data = "Recoge el Punto de Datos para ganar el nivel.";
        // Contains no \n, so any line breaks come from whatever displays the text.
        Tutorial_Stars = "Después del accidente, RoBox olvidó cómo cambiar de trajes. Recoge las tarjetas de memoria para ayudar a Robox a reprogramar su unidad de trajes.";
        Tutorial_Energy = "Cada vez que juegas un nivel, RoBox consume una unidad de energía.";
        Tutorial_Store = "Visita la tienda de Robox en el menú principal para comprar más energía y mejoras.";
        Tutorial_Pinch = "Peñizca para aumentar/disminuir el zoom y hacer paneo.";
        Tutorial_ZoomBar = "Puedes habilitar la barra de zoom en el menú de opciones.";
        // The space after \n is kept, so the second line starts with a space.
        Tutorial_Undo = "¿Cometiste un error? No hay problemas.\n Usa el botón deshacer para volver en el tiempo.";
        Tutorial_BlueBox = "Usa las cajas azules para encender los interruptores azules.";
        Tutorial_BoxLock = "Usa el botón de agarre para sostener y mover las cajas.";
        Tutorial_BoxUnlock = "Presiona el botón de agarre para soltar las cajas.";
        Tutorial_TwoBoxes = "RoBox es tan fuerte que puede mover dos cajas al mismo tiempo.";
        Tutorial_Elevator = "Usa el elevador para ir hacia arriba o hacia abajo.";
        Tutorial_ElevatorUI = "Usa las flechas para controlar la dirección del elevador.";
        Tutorial_ElevatorHole = "RoBox puede saltar a través de los agujeros del elevador.";
        Tutorial_Spray = "Arrastra las cajas hacia los sprays para pintarlas.";
        Tutorial_Laser = "Usa el interruptor láser para abrir las puertas láser.";
        Tutorial_LaserUI = "Párate frente a un interruptor láser y usa el botón de acción para apagarlo.";
        Tutorial_VerticalPlatform = "Usa la plataforma vertical para mover las cajas a un piso diferente.";
        Tutorial_RB11 = "Mantén distancia de RB-11 y sus cohetes.";
        Tutorial_HorizontalPlatform = "Usa la plataforma horizontal para mover las cajas de un lado al otro.";
        Tutorial_Portal = "Párate sobre un portal y toca el botón de Portal para teletransportarte.";
        Tutorial_OneWay = "Usa la plataforma de una via para mover a RoBox y las cajas de un lado al otro.";
        // Like Tutorial_VC32, it puts the warning on a second line after \n.
        Tutorial_UW64 = "Mantén distancia de UW-64 \n Es extremadamente peligroso";
        Tutorial_LaserPlatform = "Espera a que la plataforma láser se apague antes de intentar pasar.";
        Tutorial_MetalBox = "Empuja las cajas metálicas por debajo del imán.";
        Tutorial_Door = "Para abrir la puerta, necesitas algo pesado para apretar el interruptor.";
        Tutorial_VC32 = "Mantén distance de VC-32 \n Es extremadamente peligroso";
        Tutorial_Camera = "Mantén distancia de las cámaras CCTV.";
        Tutorial_Spikes = "¡Cuidado con las espinas metálicas!";
        Tutorial_BH21 = "Usa la campana para despertar a BH-21";
    }
}
