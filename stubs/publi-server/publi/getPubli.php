{
	"numBanners": 3, "numInters": 2,
	"cascadaBanner": {"0": "0", "1": "0:1", "2": "1:0", "3": "2:1", "4": "0:4:1"},
	"cascadaInter": {"0": "0", "1": "1", "2": "0:1", "3": "1:0", "4": "4:0"},
	"banners": {"0": "banner1.html", "1": "banner2.html", "2": "banner3.html"},
	"inters": {"0": "inter1.html", "1": "inter2.html"}
}
