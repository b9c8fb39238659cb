-- Stand-in for the shop's MySQL database (PrestaShop 1.3/1.4-like): the ps_* tables and columns
-- the controls read and write, the stored functions they call, and a small sample shop.
-- start.sh loads it on every run, so each start gives a fresh shop.
SET NAMES utf8mb4;
DROP DATABASE IF EXISTS shop;
CREATE DATABASE shop CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
USE shop;

CREATE TABLE ps_lang (
  id_lang int(10) unsigned NOT NULL AUTO_INCREMENT,
  name varchar(32) NOT NULL,
  active tinyint(3) unsigned NOT NULL DEFAULT 0,
  iso_code char(2) NOT NULL,
  PRIMARY KEY (id_lang)
);

CREATE TABLE ps_tax (
  id_tax int(10) unsigned NOT NULL AUTO_INCREMENT,
  rate decimal(10,3) NOT NULL,
  active tinyint(1) unsigned NOT NULL DEFAULT 1,
  PRIMARY KEY (id_tax)
);

CREATE TABLE ps_tax_lang (
  id_tax int(10) unsigned NOT NULL,
  id_lang int(10) unsigned NOT NULL,
  name varchar(32) NOT NULL,
  PRIMARY KEY (id_tax, id_lang)
);

CREATE TABLE ps_manufacturer (
  id_manufacturer int(10) unsigned NOT NULL AUTO_INCREMENT,
  name varchar(64) NOT NULL,
  date_add datetime NOT NULL,
  date_upd datetime NOT NULL,
  active tinyint(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id_manufacturer)
);

CREATE TABLE ps_category (
  id_category int(10) unsigned NOT NULL AUTO_INCREMENT,
  id_parent int(10) unsigned NOT NULL,
  level_depth tinyint(3) unsigned NOT NULL DEFAULT 0,
  active tinyint(1) unsigned NOT NULL DEFAULT 0,
  date_add datetime NOT NULL,
  date_upd datetime NOT NULL,
  position int(10) unsigned NOT NULL DEFAULT 0,
  PRIMARY KEY (id_category),
  KEY category_parent (id_parent)
);

CREATE TABLE ps_category_lang (
  id_category int(10) unsigned NOT NULL,
  id_lang int(10) unsigned NOT NULL,
  name varchar(128) NOT NULL,
  description text,
  link_rewrite varchar(128) NOT NULL,
  meta_title varchar(128) DEFAULT NULL,
  meta_keywords varchar(255) DEFAULT NULL,
  meta_description varchar(255) DEFAULT NULL,
  PRIMARY KEY (id_category, id_lang)
);

CREATE TABLE ps_category_product (
  id_category int(10) unsigned NOT NULL,
  id_product int(10) unsigned NOT NULL,
  position int(10) unsigned NOT NULL DEFAULT 0,
  PRIMARY KEY (id_category, id_product),
  KEY id_product (id_product)
);

CREATE TABLE ps_product (
  id_product int(10) unsigned NOT NULL AUTO_INCREMENT,
  id_manufacturer int(10) unsigned DEFAULT NULL,
  id_tax_rules_group int(10) unsigned NOT NULL DEFAULT 0,
  id_category_default int(10) unsigned DEFAULT NULL,
  quantity int(10) NOT NULL DEFAULT 0,
  price decimal(20,6) NOT NULL DEFAULT 0.000000,
  reference varchar(32) DEFAULT NULL,
  active tinyint(1) unsigned NOT NULL DEFAULT 0,
  date_add datetime NOT NULL,
  date_upd datetime NOT NULL,
  PRIMARY KEY (id_product)
);

CREATE TABLE ps_product_lang (
  id_product int(10) unsigned NOT NULL,
  id_lang int(10) unsigned NOT NULL,
  description text,
  description_short text,
  link_rewrite varchar(128) NOT NULL,
  meta_description varchar(255) DEFAULT NULL,
  meta_keywords varchar(255) DEFAULT NULL,
  meta_title varchar(128) DEFAULT NULL,
  name varchar(128) NOT NULL,
  PRIMARY KEY (id_product, id_lang)
);

CREATE TABLE ps_image (
  id_image int(10) unsigned NOT NULL AUTO_INCREMENT,
  id_product int(10) unsigned NOT NULL,
  position smallint(2) unsigned NOT NULL DEFAULT 0,
  cover tinyint(1) unsigned NOT NULL DEFAULT 0,
  PRIMARY KEY (id_image),
  KEY image_product (id_product)
);

CREATE TABLE ps_image_lang (
  id_image int(10) unsigned NOT NULL,
  id_lang int(10) unsigned NOT NULL,
  legend varchar(128) DEFAULT NULL,
  PRIMARY KEY (id_image, id_lang)
);

DELIMITER //

-- New product with its language row, listed in its default category 1; returns the new id_product.
CREATE FUNCTION product_insert(p_id_lang INT) RETURNS INT
MODIFIES SQL DATA
BEGIN
  DECLARE new_id INT;
  INSERT INTO ps_product (id_category_default, date_add, date_upd) VALUES (1, NOW(), NOW());
  SET new_id = LAST_INSERT_ID();
  INSERT INTO ps_product_lang (id_product, id_lang, link_rewrite, name) VALUES (new_id, p_id_lang, '', '');
  INSERT INTO ps_category_product (id_category, id_product, position)
    SELECT 1, new_id, IFNULL(MAX(position) + 1, 0) FROM ps_category_product WHERE id_category = 1;
  RETURN new_id;
END//

-- New image of a product (next position) with its language row; returns '<id_product>-<id_image>'.
CREATE FUNCTION image_original_insert(p_id_product INT, p_legend VARCHAR(128), p_id_lang INT, p_cover INT) RETURNS VARCHAR(32)
MODIFIES SQL DATA
BEGIN
  DECLARE new_id INT;
  IF p_cover = 1 THEN
    UPDATE ps_image SET cover = 0 WHERE id_product = p_id_product;
  END IF;
  INSERT INTO ps_image (id_product, position, cover)
    SELECT p_id_product, IFNULL(MAX(position), 0) + 1, IF(p_cover = 1, 1, 0) FROM ps_image WHERE id_product = p_id_product;
  SET new_id = LAST_INSERT_ID();
  INSERT INTO ps_image_lang (id_image, id_lang, legend) VALUES (new_id, p_id_lang, p_legend);
  RETURN CONCAT(p_id_product, '-', new_id);
END//

-- Makes the image the product's only cover; returns the image id.
CREATE FUNCTION image_set_cover(p_id_product INT, p_id_image INT) RETURNS INT
MODIFIES SQL DATA
BEGIN
  UPDATE ps_image SET cover = IF(id_image = p_id_image, 1, 0) WHERE id_product = p_id_product;
  RETURN p_id_image;
END//

DELIMITER ;

-- Sample shop
INSERT INTO ps_lang (id_lang, name, active, iso_code) VALUES (1, 'Čeština', 1, 'cs');

INSERT INTO ps_tax (id_tax, rate, active) VALUES (1, 21.000, 1);
INSERT INTO ps_tax_lang (id_tax, id_lang, name) VALUES (1, 1, 'DPH 21%');

INSERT INTO ps_manufacturer (id_manufacturer, name, date_add, date_upd, active) VALUES (1, 'Dřevovýroba s.r.o.', NOW(), NOW(), 1);

INSERT INTO ps_category (id_category, id_parent, level_depth, active, date_add, date_upd, position) VALUES
  (1, 0, 0, 1, NOW(), NOW(), 0),
  (2, 1, 1, 1, NOW(), NOW(), 0),
  (3, 1, 1, 1, NOW(), NOW(), 1),
  (4, 2, 2, 1, NOW(), NOW(), 0);
INSERT INTO ps_category_lang (id_category, id_lang, name, description, link_rewrite, meta_title, meta_keywords, meta_description) VALUES
  (1, 1, 'Home', '', 'home', NULL, NULL, NULL),
  (2, 1, 'Nábytek', 'Nábytek z masivu', 'nabytek', 'Nábytek', 'nábytek', 'Nábytek z masivu'),
  (3, 1, 'Osvětlení', 'Lampy a svítidla', 'osvetleni', 'Osvětlení', 'lampy', 'Lampy a svítidla'),
  (4, 1, 'Židle', 'Dřevěné židle', 'zidle', 'Židle', 'židle', 'Dřevěné židle');

INSERT INTO ps_product (id_product, id_manufacturer, id_tax_rules_group, id_category_default, quantity, price, reference, active, date_add, date_upd)
  VALUES (1, 1, 1, 4, 10, 1250.000000, 'ZID-001', 1, NOW(), NOW());
INSERT INTO ps_product_lang (id_product, id_lang, description, description_short, link_rewrite, meta_description, meta_keywords, meta_title, name)
  VALUES (1, 1, '<p>Buková židle s opěradlem.</p>', '<p>Buková židle</p>', 'bukova-zidle', 'Buková židle', 'židle, buk', 'Buková židle', 'Buková židle');
INSERT INTO ps_category_product (id_category, id_product, position) VALUES (4, 1, 0);
