-- Stand-in for the ERP's content: sample data for company F01 (see README). Loaded after db/schema.sql.
INSERT INTO LANRERO_FIRMALAR (ID, KODU, FIRMA_UNVANI) VALUES (1, 'F01', 'ÖRNEK ET SANAYİ');
INSERT INTO LANRERO_AMBARLAR (ID, KODU, ACIKLAMASI, FIRMA_ID) VALUES (1, 'A01', 'ÜRETİM AMBARI', 1), (2, 'A02', 'SEVKİYAT AMBARI', 1);

INSERT INTO LANRERO_F01_IS_ISTASYONU_PERSONELLERI (ID, UNVAN, SIFRE, DURUMU) VALUES (1, 'AHMET YILMAZ', '1234', 1), (2, 'ESKİ PERSONEL', '9999', 0);

INSERT INTO LANRERO_F01_MALZEME (ID, KODU, ACIKLAMASI, OZELKODU1, OZELKODU2, ANABIRIM_ID) VALUES
 (1, 'KH001', 'KÖFTE HARCI', 'KH', '', 1),
 (2, 'KF001', 'KASAP KÖFTE', 'KF', '', 2),
 (3, 'PD001', 'PİŞMİŞ DÖNER', 'PD', '', 4),
 (4, 'DK001', 'DANA KIYMA', 'K', '', 5),
 (5, 'BH001', 'KÖFTE BAHARATI', 'Y', '', 6),
 (6, 'SG001', 'SOĞAN', 'A', '', 7),
 (7, 'DB001', 'DANA BUT', 'K', '', 8);
INSERT INTO LANRERO_F01_MALZEME_BIRIMI (ID, ITEM_ID, KODU, ANABIRIM, CARPAN1, CARPAN2) VALUES
 (1, 1, 'KG', 1, 1, 1), (2, 2, 'PKT', 1, 1, 1), (3, 2, 'KOLİ', 0, 10, 1), (4, 3, 'KG', 1, 1, 1),
 (5, 4, 'KG', 1, 1, 1), (6, 5, 'KG', 1, 1, 1), (7, 6, 'KG', 1, 1, 1), (8, 7, 'KG', 1, 1, 1), (9, 1, 'GR', 0, 1, 1000);

INSERT INTO LANRERO_F01_CARILER (ID, KODU, ACIKLAMASI, OZELKODU1, OZELKODU2) VALUES (1, 'C001', 'ÖRNEK MARKET', 'A', 'Ü'), (2, 'T001', 'ET TEDARİKÇİSİ', 'T', '');

-- 10 KG of mix takes 8 KG mince, 1.5 KG onion and 0.5 KG spice.
INSERT INTO LANRERO_F01_RECETE_B (ID, KODU, ACIKLAMASI, URUN_ID, BIRIM_ID, MIKTAR) VALUES (1, 'RC-KH-01', 'M', 1, 1, 10);
INSERT INTO LANRERO_F01_RECETE_S (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR) VALUES (1, 4, 5, 8), (1, 6, 7, 1.5), (1, 5, 6, 0.5);

INSERT INTO LANRERO_F01_SIPARIS_B (ID, FIS_NO, TARIH, TESLIM_TARIHI, CARI_ID, AMBAR_ID, TUR) VALUES (1, 'SIP-0001', CURRENT_DATE, CURRENT_DATE + 3, 1, 1, 1);
INSERT INTO LANRERO_F01_SIPARIS_S (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR, ADET, ADETMIKTAR) VALUES (1, 1, 1, 20, 2, 10), (1, 2, 2, 40, 40, 1);

-- Opening stock in warehouse 1; the beef has a lot of customer 1.
INSERT INTO LANRERO_F01_FBASLIK (ID, TUR, TARIH, AMBAR_ID) VALUES (1, 14, CURRENT_DATE, 1);
INSERT INTO LANRERO_F01_FSATIR (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR, G_C, AMBAR_ID, LOT_NO, LOT_CARI_ID) VALUES
 (1, 1, 1, 120, 0, 1, NULL, NULL), (1, 4, 5, 100, 0, 1, NULL, NULL), (1, 5, 6, 10, 0, 1, NULL, NULL),
 (1, 6, 7, 20, 0, 1, NULL, NULL), (1, 7, 8, 50, 0, 1, 'L-0001', 1);

SELECT setval(pg_get_serial_sequence(t, 'id'), 100) FROM unnest(ARRAY['lanrero_firmalar', 'lanrero_ambarlar', 'lanrero_f01_is_istasyonu_personelleri',
 'lanrero_f01_malzeme', 'lanrero_f01_malzeme_birimi', 'lanrero_f01_cariler', 'lanrero_f01_recete_b', 'lanrero_f01_siparis_b', 'lanrero_f01_fbaslik']) AS t;
